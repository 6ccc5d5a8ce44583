/*
 * Delegate types for a parameterless callback and two Course-taking event handlers.
 */
using Common;

namespace renlenex
{
    internal delegate void BootstrapFun();

    public delegate void EventCourseClickHandler(Course course);

    public delegate void UpdateCompleteEventHandler(Course course);
}
