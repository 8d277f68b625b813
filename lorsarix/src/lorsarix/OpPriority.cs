/*
 * Wraps an integer operation priority code as a value object: two instances compare equal and hash
 * alike when their codes match, and ToString turns the code into a localized label from the
 * zenterex_resource resources.
 */
using System.Resources;
using System.Windows.Forms;

namespace lorsarix
{
    //
    // operation priority
    //
    class OpPriority
    {
        private int priority;
        private ResourceManager res = new ResourceManager(typeof(zenterex_resource));    

        public OpPriority(int priority)
        {
            this.priority = priority;
        }

        public int Value
        {
            get
            {
                return this.priority;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != this.GetType()) return false;
            // The exact GetType test above means an instance of a derived class never equals an
            // OpPriority, so the cast here cannot yield null.
            return (this.priority == (obj as OpPriority).priority);
        }

        public override int GetHashCode()
        {
            return this.priority.GetHashCode();
        }

        public override string ToString()
        {
            string str = "";

            // A code outside the four listed cases matches no label and leaves the empty string.
            switch(this.priority)
            {
            case zenterex.CODE.OP_PRIORITY_HIGH:
                str = res.GetString("PRIORITY_HIGH");
                break;
            case zenterex.CODE.OP_PRIORITY_MIDDLE:
                str = res.GetString("PRIORITY_MIDDLE");
                break;
            case zenterex.CODE.OP_PRIORITY_LOW:
                str = res.GetString("PRIORITY_LOW");
                break;
            case zenterex.CODE.OP_PRIORITY_UNKNOWN:
                str = res.GetString("UNKNOWN_TEXT");
                break;
            }

            return str;
        }
    }
}
