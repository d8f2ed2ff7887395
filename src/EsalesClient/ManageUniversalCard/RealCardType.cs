/*
 * Supplies the physical-card type choices, each pairing a display name with a
 * CommonFacade.UniversalCardType member, here the A and B types. Every read of RealCTLst rebuilds
 * the static list through InitValue, so each caller gets a new two-item list.
 */
using System.Collections.Generic;
using CommonFacade;

namespace EsalesClient.ManageUniversalCard
{
    /// <summary>
    /// 实物卡类型（A类、B类）列表。
    /// 具体类型见CommonFacade.UniversalCardType
    /// </summary>
    public class RealCardType
    {
        private string _name="";
        /// <summary>
        /// Holds the enum's zero value until RealCT is set.
        /// </summary>
        private UniversalCardType _realCardType;

        public string Name
        {
            get { return _name; }
            set 
            {
                if (_name == value)
                    return;
                _name = value; 
            }
        }

        public UniversalCardType RealCT
        {
            get { return _realCardType; }
            set 
            {
                if (_realCardType == value)
                    return;
                _realCardType = value; 
            }
        }

        private static List<RealCardType> lst = null;
        public static List<RealCardType> RealCTLst
        {
            get
            {
                // Replaces the shared list, so changes to a list returned by an earlier read are
                // dropped.
                InitValue();
                return lst;
            }
        }

        private static void InitValue()
        {
            lst = new List<RealCardType>();
            RealCardType rct = new RealCardType();
            
            rct.Name = "实物卡A类";
            rct.RealCT = UniversalCardType.RealCardTypeA;
            lst.Add(rct);

            // A new instance is needed here, since adding the same object again would leave the
            // list holding one object twice.
            rct = new RealCardType();
            rct.Name = "实物卡B类";
            rct.RealCT = UniversalCardType.RealCardTypeB;
            lst.Add(rct);

        }
    }
}
