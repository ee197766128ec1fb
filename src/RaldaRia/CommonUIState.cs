/*
 * Status values for an install run and for an update check.
 */
namespace RaldaRia
{
    public enum INSTALL_STATUS
    {
        INSTALL_STARTED,
        INSTALL_PROGRESS,
        INSTALL_COMPLETED_SUCCESS,
        INSTALL_RETRY,
        INSTALL_COMPLETED_FAILED,
        INSTALL_ERROR_UNEXPECTED,
        INSTALL_CANCELLED,
        /// <summary>
        /// INSTALL_NONE is 7, not the last member, and inserting a member above it shifts every
        /// later numeric value.
        /// </summary>
        INSTALL_NONE,
        INSTALL_VALIDATION_FAILED

    }
    public enum UPDATER_CHECK_STATUS
    {
        UPDATER_CHECK_COMPLETED_SUCCESS,
        UPDATER_CHECK_COMPLETED_ERROR,
        UPDATER_CHECK_CANCELLED,
        UPDATER_CHECK_NONE
    }      
}
