/*
 * Picks the next free array and logical-drive number from a config's existing ones: the
 * constructor copies the numbers, update calls record newly taken ones, and each view call sorts
 * its list, then searches it for the first gap in the count from 1.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lorsarix
{
    /// <summary>
    /// RAIDの番号管理のクラス
    /// </summary>
    public class modify_dev_count
    {
        /// <summary>
        /// RAIDの番号定義
        /// </summary>
        public List<int> ar_no;//arrayのRAID番号
        public List<int> ld_no;//logical_driveのRAID番号
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public modify_dev_count(zenterex.config modify_cfg)
        {
            //arrayの管理番号
            ar_no = new List<int>();
            // The numbers are copied in config order and stay unsorted until a view call sorts
            // them.
            for(int i = 0; i < modify_cfg.array_config_list.Count; i++)
            {
                ar_no.Add(modify_cfg.array_config_list[i].array_no);
            }

            //logical_driveの管理番号
            ld_no = new List<int>();
            for(int i = 0; i < modify_cfg.ld_config_list.Count; i++)
            {
                ld_no.Add(modify_cfg.ld_config_list[i].ld_no);
            }
        }

        /// <summary>
        /// RAID番号見るメソッド
        /// </summary>
        public int view_ar_dev_cnt()
        {
            // The sort is in place and is needed because serch_dev_cnt assumes ascending order.
            ar_no.Sort();
            return serch_dev_cnt(ar_no);
        }
        public int view_ld_dev_cnt() 
        {      
            ld_no.Sort();
            return serch_dev_cnt(ld_no);
        }

        /// <summary>
        /// RAID番号更新メソッド
        /// </summary>
        public void update_ar_dev_cnt(int ar_number)
        {
            // A number added here is counted by the next view call, which sorts again.
            ar_no.Add(ar_number);
        }
        public void update_ld_dev_cnt(int ld_number)
        {
            ld_no.Add(ld_number);
        }

        /// <summary>
        /// RAID番号検索メソッド
        /// </summary>
        public int serch_dev_cnt(List<int> dev_count)
        {
            int number = 0;
            if (dev_count.Count != 0)
            {
                int cnt = 1;
                for(int i = 0; i < dev_count.Count; i++)
                {
                    // A value above the running count marks a gap, e.g. [1,2,4] returns 3.
                    if (cnt < dev_count[i])
                    {
                        number = cnt;
                        break;
                    }
                    if(i == dev_count.Count - 1)
                    {
                        // No gap was found, so the next number after the largest is used, e.g.
                        // [1,2,3] returns 4.
                        number = dev_count[i]+1;  
                        break;
                    }
                    cnt++;
                };
            }
            else
            {
                // With no numbers yet, numbering starts at 1.
                number = 1;
            }
            return number;
        }
    }
}
