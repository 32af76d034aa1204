// Stand-in for DHI's MIKE Core libraries (DHI.Generic.MikeZero), which cannot be had here.
// Written from the callers in this repository: only the members that they use.
namespace DHI.Generic.MikeZero
{
    public enum eumUnit
    {
        eumUsec,
        eumUinch
    }

    public enum eumItem
    {
        eumIRainfall = 100004
    }

    public class eumQuantity
    {
        public eumItem Item;
        public eumUnit? Unit; // null: the item's default unit

        internal eumQuantity(eumItem item, eumUnit? unit)
        {
            Item = item;
            Unit = unit;
        }

        public static eumQuantity Create(eumItem item, eumUnit unit)
        {
            return new eumQuantity(item, unit);
        }

        public override string ToString()
        {
            return Item + "\t" + (Unit.HasValue ? Unit.Value.ToString() : "default unit");
        }
    }
}
