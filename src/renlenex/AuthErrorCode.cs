/*
 * Internal status codes: OK is zero and every other outcome is 200 or above.
 */
namespace renlenex
{
    internal enum AuthErrorCode
    {
        OK = 0,
        USER_NOT_EXIST = 200,
        PASSWORD_MISMATCH = 202,
        ACCOUNT_LOCKED = 203,
        ACCOUNT_EXPIRED = 204,
        WAIT_QRCODE_SCAN = 240,
    }
}
