/*
 * Mutable generic holder for a key and a value of two independent types, with no equality or
 * comparison logic.
 */
namespace BluetoothAdvertisingSoftwareWPF.Core
{
    public class Pair<T1, T2>
    {
        private T1 key;
        public T1 Key
        {
            get { return key; }
            set { key = value; }
        }

        private T2 value;
        public T2 Value
        {
            get { return this.value; }
            set { this.value = value; }
        }
    }
}
