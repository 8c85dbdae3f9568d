namespace SoltaRia.GALRILOR
{
    /// <summary>
    /// The binding of a command to the element that raises it, handed to an IExecutionStrategy.
    /// No code reads members of it, so it declares none.
    /// </summary>
    public class CommandBehaviorBinding
    {
    }
}
