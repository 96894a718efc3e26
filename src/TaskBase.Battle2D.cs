namespace task
{
    /// <summary>
    /// The TaskBase member the 2D battle uses: the handler called when a load task ends.
    /// </summary>
    public partial class TaskBase
    {
        public delegate void FinishedHandler(bool manual, TaskBase task);
    }
}
