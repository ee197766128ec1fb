/*
 * Enumerates error-dialog button kinds, numbered from zero in declaration order.
 */
namespace RaldaRia
{
    public enum ERROR_DIAG_BUTTON_TYPE
    {   
        RETRY,
        CANCEL,
        OK,
        ABORT,
        YES,
        NO,
        NONE,
        YES_FOLLOW_SF,
    };
}
