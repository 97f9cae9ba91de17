/*
 * Plain record that pairs an integer Row_ID and DanWeiGCName with DogNum and MachineKey strings.
 * It holds no logic.
 */
using System;

namespace Alvorio.QB.QingBiaoModel
{
    public class QD_TB_DanWeiGc
    {
        public int Row_ID
        {
            get;
            set;
        }
        public String DanWeiGCName
        {
            get;
            set;
        }
        public string DogNum
        {
            get;
            set;
        }
        public string MachineKey
        {
            get;
            set;
        }

    }
}
