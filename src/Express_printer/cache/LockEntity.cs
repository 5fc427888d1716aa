/*
 * Holds the single shared lock object that PrintWcfService takes so print jobs run one at a time.
 */
namespace Express_printer.cache
{
    public class LockEntity
    {
        public static object TASK_LOCK = new object();
    }
}
