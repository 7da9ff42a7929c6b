/*
 * Maps integer codes to display labels for three kinds of controls (DRO readouts, buttons and
 * LEDs), each kept in its own Hashtable. One private instance fills all three tables once, created
 * by the nested holder's static constructor the first time Instance is read. Callers choose a
 * table through the per-kind getters or through GetString with a DROTypes value. Every lookup goes
 * through GetStringFromHashTable and yields null for an unknown code.
 */
namespace ObneVik
{
    using System.Collections;

    public class DROStrings
    {
        private Hashtable droTable;
        private Hashtable buttonTable;
        private Hashtable ledTable;

        private DROStrings()
        {
            droTable = new Hashtable();
            buttonTable = new Hashtable();
            ledTable = new Hashtable();

            droTable[821] = "Feed Rate Override";
            droTable[1075] = "OEM DRO";

            buttonTable[1000] = "Cycle Start";
            buttonTable[1001] = "Feed Hold";
            buttonTable[1002] = "Rewind";
            buttonTable[1003] = "Stop";
            buttonTable[1008] = "Zero X";
            buttonTable[1009] = "Zero Y";
            buttonTable[1010] = "Zero Z";
            buttonTable[1017] = "Goto Zero";
            buttonTable[1021] = "Reset";
            // Several codes share the label "OEM button", so the label alone cannot tell which
            // code was looked up.
            foreach (int oemButton in new int[] { 171, 173, 302, 1005, 1007 })
            {
                buttonTable[oemButton] = "OEM button";
            }

            ledTable[800] = "Reset";
            ledTable[804] = "OEM LED";
            ledTable[805] = "OEM LED";

            // Negative keys hold the user entries so they never collide with the positive codes;
            // for i = 3, buttonTable[-3] is "User function 3" and ledTable[-3] is "User LED 3".
            for (int i = 1; i <= 8; i++)
            {
                buttonTable[-i] = "User function " + i;
                ledTable[-i] = "User LED " + i;
            }
        }

        #region String Retreival Methods
        /// <summary>
        /// Returns null rather than throwing for an absent code, and the as cast would also give
        /// null for a non-string value.
        /// </summary>
        private string GetStringFromHashTable(int aNumber, Hashtable aTable)
        {
            if (aTable.ContainsKey(aNumber))
            {
                return aTable[aNumber] as string;
            }
            else
            {
                return null;
            }
        }
        public string GetString(int aNumber, DROTypes aType)
        {
            switch (aType)
            {
                case DROTypes.typeButton: return GetButtonString(aNumber);
                case DROTypes.typeDRO   : return GetDROString(aNumber);
                case DROTypes.typeLED   : return GetLedString(aNumber);
                // An unrecognised DROTypes value yields null, the same result as an unknown code.
                default:
                    return null;
            }
        }
        public string GetDROString(int aNumber)
        {
            return GetStringFromHashTable(aNumber, droTable);
        }

        /// <summary>
        /// Retreive a button label 
        /// </summary>
        /// <param name="aNumber">
        /// The number of the button whose label is to be retreived
        /// </param>
        /// <returns>
        /// The string on the specified button  
        /// </returns>
        public string GetButtonString(int aNumber)
        {
            return GetStringFromHashTable(aNumber, buttonTable);
        }

        public string GetLedString(int aNumber)
        {
            return GetStringFromHashTable(aNumber, ledTable);
        }
        #endregion

        #region Static Creation Methods
        /// <summary>
        /// Retreive the single DROStrings object
        /// </summary>
        /// <value>
        /// The program DROStrings object
        /// </value>
        public static DROStrings Instance
        {
            get
            {
                return InstanceHolder.GetInstance();
            }
        }
        #endregion

        //the actual singleton, but read-only
        private sealed class InstanceHolder
        {
            private static readonly DROStrings instance;
            public static DROStrings GetInstance()
            {
                return instance;
            }

            #region Class construction
            /// <summary>
            /// The runtime runs this once, before the first GetInstance call, so all tables are
            /// filled before any lookup, even across threads.
            /// </summary>
            static InstanceHolder()
            {
                instance = new DROStrings();
            }
            #endregion Class construction
        }
    }
}
