namespace Util
{
    /// <summary>The current item and the one before it.</summary>
    public class QueueOfTwo<T>
    {
        public T Current { get; private set; }
        public T Last { get; private set; }

        public void Add(T item)
        {
            Last = Current;
            Current = item;
        }
    }
}
