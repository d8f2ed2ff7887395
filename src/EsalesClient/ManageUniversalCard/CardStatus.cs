/*
 * Supplies the two card-status choices, each a display name paired with an integer value, 0 for
 * the first and 1 for the second. Reading CardStatusLst rebuilds the static list through InitValue
 * before returning it.
 */
using System.Collections.Generic;

namespace EsalesClient.ManageUniversalCard
{
    public class CardStatus
    {
        private string _name = string.Empty;
        private int _value = 0;

        public string Name
        {
            get { return _name; }
            set 
            {
                if (value == _name)
                    return;
                _name = value; 
            }

        }

        public int TValue
        {

            get { return _value; }
            set 
            { 
                if(value == _value)
                    return;
                _value = value;
            }
            

        }

        private static List<CardStatus> lst = null;
        public static List<CardStatus> CardStatusLst
        {
            get
            {
                // Runs on every read and replaces the list, so edits to a list returned earlier
                // are not seen by later readers.
                InitValue();
                return lst;
            }
        }

        private static void InitValue()
        {
            lst = new List<CardStatus>();
            CardStatus statu1 = new CardStatus();
            // Writes the fields directly, which stores the same values the setters would.
            statu1._name = "电子卡";
            statu1._value = 0;
            lst.Add(statu1);

            CardStatus statu2 = new CardStatus();
            statu2._name = "实物卡";
            statu2._value = 1;
            lst.Add(statu2);
        }

    }

}
