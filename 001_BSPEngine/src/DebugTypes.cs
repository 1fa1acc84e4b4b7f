namespace BSPEngine
{
    /// <summary>
    /// A debug method supported by an embedded debug package.
    /// </summary>
    public class DebugMethod
    {
    }

    /// <summary>
    /// A condition attached to a command, a profile or a start-up step.
    /// </summary>
    public class Condition
    {
    }

    /// <summary>
    /// A system variable to program automatically, or to skip.
    /// </summary>
    public class SysVarEntry
    {
    }
}
