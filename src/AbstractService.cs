namespace Nova.SampleFrameWork.Common
{
    /// <summary>
    /// The base class of services such as ControlBase.
    /// </summary>
    public abstract class AbstractService<T>
    {
    }
}
