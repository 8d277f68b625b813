/*
 * Plain data holder of three public integers, each zero until assigned.
 */
namespace lorsarix
{
    public class evt_object
    {
        public int evt_code;

        public int ctrl_no;

        public int sub_no;
    }
}
