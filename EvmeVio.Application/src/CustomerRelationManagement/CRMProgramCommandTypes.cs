/*
 * Command kinds numbered implicitly from END = 0 through NoteDialog = 12, so reordering them
 * changes every stored number.
 */
namespace EvmeVio.Application.CustomerRelationManagement
{
    public enum CRMProgramCommandTypes
    {
        END,
        Branch,
        Goto,
        Gosub,
        Return,
        RaiseEvent,
        SwitchCategoryCRMScheduleOrProgram,
        None,
        Repeat,
        SendMail,
        Sleep,
        SendSMS,
        NoteDialog
    }
}
