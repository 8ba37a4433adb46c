/*
 * Two enums: the images an action point may show, with None as the zero default, and which input,
 * a mouse click or a key press, last changed a selection.
 */
namespace CALSANEX.Windows.UI
{
    public enum ActionPointImageType
    {
        None,
        Arrow,
        Collapse,
        Copy,
        Diagnostics,
        Default,
        Expand,
        Gears,
        Help,
        Install,
        NewFolder,
        Properties,
        Refresh,
        Save,
        SendTestMail,
        ServerOptions,
        Start
    }

    public enum LastSelectionChangeInvoker
    {
        None,
        MouseClick,
        KeyPress
    }
}
