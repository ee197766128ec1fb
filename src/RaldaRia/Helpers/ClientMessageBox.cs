/*
 * Enums for dialog button choices and for message outcomes.
 */
using System.Windows.Forms;

namespace RaldaRia.Helpers
{
    /// <summary>
    /// Members count up from 0, so YES_FOLLOW_SF is 7.
    /// </summary>
    public enum ERROR_DIAG_BUTTON_TYPE
    {
        RETRY,
        CANCEL,
        OK,
        ABORT,
        YES,
        NO,
        NONE,
        YES_FOLLOW_SF
    }
    

    public enum ERROR_TYPE
    {
        /// <summary>
        /// Starts at -1, so CTX_AUTOUPDATE_SUCCESS is 0 and CTX_SERVER_NOT_REACHABLE is 6.
        /// </summary>
        CTX_ERROR_CHECKING_UPDATES = -1,
        CTX_AUTOUPDATE_SUCCESS,
        CTX_AUTOUPDATE_FAILURE,
        CTX_UPDATER_SOFTWARE_UPTODATE,
        CTX_ERROR_CANNOT_CREATE_COMMANDLINE,
        CTX_SHOW_USING_STORE_FRONT_POLICY,
        CTX_ERROR_INSTALLATION_ALREADY_RUNNING,
        CTX_SERVER_NOT_REACHABLE,
    }   
}
