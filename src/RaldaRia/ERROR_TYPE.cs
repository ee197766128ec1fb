/*
 * Update outcome codes; CTX_ERROR_CHECKING_UPDATES is -1, so CTX_AUTOUPDATE_SUCCESS is 0 and later
 * members count up.
 */
namespace RaldaRia
{
    public enum ERROR_TYPE
    {
        CTX_ERROR_CHECKING_UPDATES = -1,
        CTX_AUTOUPDATE_SUCCESS,
        CTX_AUTOUPDATE_FAILURE,
        CTX_UPDATER_SOFTWARE_UPTODATE,
        CTX_ERROR_CANNOT_CREATE_COMMANDLINE,
        CTX_SHOW_USING_STORE_FRONT_POLICY,
    };
}
