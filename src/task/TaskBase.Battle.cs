namespace task
{
    // [Battle client]'s part of TaskBase, until the [Assets] issue's lands: the handler type a
    // finished load calls.
    public partial class TaskBase
    {
        public delegate void FinishedHandler(bool bSuccess, TaskBase task);
    }
}
