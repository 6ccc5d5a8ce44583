/*
 * Course kinds, chosen by the Category number the server sends, counting from zero.
 */
namespace Common
{
    public enum CourseCategory
    {
        SaimsClassicalMedicine,
        WesternMedicine,
    }
}
