/*
 * Computes a logical drive's usable capacity from its RAID level label, drive count and per-drive
 * capacity, divided by div.
 */
using System.Windows.Forms;

namespace lorsarix
{
    public class regist_mod
    {
        public regist_mod(){ }
        
        /// <summary>
        /// Unknown labels give 0. pd_num / 2 is integer division, so 5 drives at RAID 10 count as
        /// 2. With pd_capa 1000 and div 1, 8 drives at RAID 60 give (4-2)*1000*2 = 4000.
        /// </summary>
        public double calc_ld_capa(string raid_lv, int pd_num, long pd_capa, long div)
        {
            double capa = 0;
            switch (raid_lv)
            {
                case "RAID 0": capa = (double)pd_num * pd_capa / div; break;
                case "RAID 1": capa = (double)pd_capa / div; break;
                case "RAID 5": capa = (double)(pd_num - 1) * pd_capa / div; break;
                case "RAID 6": capa = (double)(pd_num - 2) * pd_capa / div; break;
                case "RAID 10": capa =(double)(pd_num /2) * pd_capa /  div; break;
                case "RAID 50": capa = (double)(pd_num /2 -1) * pd_capa * 2 / div; break;
                case "RAID 60": capa = (double)(pd_num / 2 - 2) * pd_capa * 2 / div; break;
             }
            return capa;
        }
    }
}
