/*
 * Builds an ordered descriptor list for each type. Each public getter supplies fixed preferred
 * ids, and the private helper appends every other id in -1000..2999 that has a string for that
 * type, skipping ids already listed.
 */
using System.Collections;

using PLLib.Flashers;
using PLLib.Devices;

namespace ObneVik
{
    public class DROLister
    {
		/// <summary>
		/// The result keeps l's entries in their given order, then adds the rest in ascending id
		/// order; l itself is left sorted.
		/// </summary>
		private static DRODescr[] GetDROs(ArrayList l, DROTypes aType)
		{								
			ArrayList list = null;		
			int i;
			DRODescr dro;
			int idx;

			// Cloning before Sort keeps the caller's order for the output.
			list = l.Clone() as ArrayList;
			// BinarySearch below needs l sorted by the same ordering that DRODescr comparisons
			// use.
			l.Sort();
		
			for(i = -1000;i<3000;i++)
			{
				// Ids without a string for this type are skipped, but preset entries stay even if
				// they have none.
				if (DROStrings.Instance.GetString(i, aType) == null) continue;
				dro = new DRODescr(i, aType);
				idx = l.BinarySearch(dro);
				// A negative index means the id is not among the preset entries, so it is
				// appended.
				if (idx < 0)
				{
					list.Add(dro);				
				}				
			}

			return list.ToArray(typeof(DRODescr)) as DRODescr[];
		}

		public static DRODescr[] GetDROs()
		{						
			ArrayList a = new ArrayList();
			// The result is 821, 1075, then the remaining ids with strings from -1000 upward.
			a.Add(new DRODescr(821, DROTypes.typeDRO));
			a.Add(new DRODescr(1075, DROTypes.typeDRO));
			return GetDROs(a, DROTypes.typeDRO);			
		}

		public static DRODescr[] GetButtons()
		{			
			ArrayList b;
			DROTypes t;

			b = new ArrayList();
			t = DROTypes.typeButton;
			
			b.Add(new DRODescr(1021, t));
			b.Add(new DRODescr(1003, t));
			b.Add(new DRODescr(1000, t));
			b.Add(new DRODescr(1001, t));
			b.Add(new DRODescr(1002, t));
			b.Add(new DRODescr(1005, t));
			b.Add(new DRODescr(302, t));
			b.Add(new DRODescr(171, t));
			b.Add(new DRODescr(-1, t));
			b.Add(new DRODescr(-2, t));
			b.Add(new DRODescr(-3, t));
			b.Add(new DRODescr(-4, t));
			b.Add(new DRODescr(-5, t));
			b.Add(new DRODescr(-6, t));
			b.Add(new DRODescr(-7, t));
			b.Add(new DRODescr(-8, t));
			b.Add(new DRODescr(173, t));
			b.Add(new DRODescr(1017, t));
			b.Add(new DRODescr(1007, t));
			b.Add(new DRODescr(1008, t));
			b.Add(new DRODescr(1009, t));
			b.Add(new DRODescr(1010, t));
						
			return GetDROs(b, t);
		}
	
		public static DRODescr[] GetLEDs()
		{			
			ArrayList b;
			DROTypes t;

			b = new ArrayList();
			t = DROTypes.typeLED;

			b.Add(new DRODescr(804, t));
			b.Add(new DRODescr(805, t));
			b.Add(new DRODescr(800, t));
			b.Add(new DRODescr(-1, t));
			b.Add(new DRODescr(-2, t));
			b.Add(new DRODescr(-3, t));
			b.Add(new DRODescr(-4, t));
			b.Add(new DRODescr(-5, t));
			b.Add(new DRODescr(-6, t));
			b.Add(new DRODescr(-7, t));
			b.Add(new DRODescr(-8, t));

			return GetDROs(b, t);
		}


	}

}
