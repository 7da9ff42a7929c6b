/*
 * Pairs a number and a DROTypes value with a description that DROStrings looks up once, at
 * construction. Equality and ordering use only the type and the number, and ordering compares the
 * type first. The hash uses only the number, so objects that are Equal still hash alike.
 */
using PLLib.Flashers;

namespace ObneVik
{

	public class DRODescr : System.IComparable
	{
		private readonly int num;
		private readonly string desc;
		private readonly DROTypes type;

		public string	Description { get { return desc; } }
		public int		Number { get { return num; } }
		public DROTypes ItemType { get  { return type; } }

		public DRODescr(int aNumber, DROTypes aType)
		{
			num = aNumber;
			type = aType;
			desc = DROStrings.Instance.GetString(aNumber,aType);
		}

		/// <summary>
		/// With desc "A" and number 3 this gives "A(3)". A number of zero or below drops the
		/// suffix, and a null desc gives just "(3)".
		/// </summary>
		public override string ToString()
		{
			if (desc != null)
			{
				if (num > 0) return desc + "(" + num.ToString() + ")";
				else return desc;
			}
			else
			{
				return "(" + num + ")";
			}
		}

		int System.IComparable.CompareTo(object obj)
		{
			DRODescr d;

			if (obj is DRODescr)
			{
				d = (DRODescr) obj;

				if (type > d.type) return 1;
				else if (type < d.type) return -1;
				else
				{
					if (num > d.num) return 1;
					else if (num < d.num) return -1;
					else return 0;
				}
			}
			else return -1;
		}

		public override bool Equals(object obj)
		{
			DRODescr d;

			if (obj == null) return false;
			if (! (obj is DRODescr)) return false;

			d = (DRODescr) obj;
			if (d.type != this.type) return false;
			return d.num == this.num;
		}

		public override int GetHashCode()
		{
			return num.GetHashCode();
		}

	}
}
