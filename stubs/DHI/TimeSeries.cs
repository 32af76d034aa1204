// Stand-in for DHI's MIKE Core libraries (DHI.TimeSeries), which cannot be had here.
// Written from the callers in this repository: only the members that they use.
// Save writes the same text stand-in of a dfs0 file as DfsBuilder does.
using System;
using System.Collections.Generic;
using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS;

namespace DHI.TimeSeries
{
    public enum TimeType { Equidistant_Calendar, Non_Equidistant_Calendar }

    public enum ItemDataType { Type_Float }

    public enum ItemValueType { Step_Accumulated }

    public class TSObject
    {
        public double DeleteValue;
        public int NrDaysInYear;
        public readonly TSConnection Connection;
        public readonly TSTime Time = new TSTime();
        readonly List<TSItem> _items = new List<TSItem>();

        public TSObject()
        {
            Connection = new TSConnection(this);
        }

        /// <summary>Adds an item; items are numbered from 1.</summary>
        public void NewItem(out int itemNumber)
        {
            _items.Add(new TSItem(Time));
            itemNumber = _items.Count;
        }

        public TSItem Item(int itemNumber)
        {
            return _items[itemNumber - 1];
        }

        internal void Save()
        {
            DfsFactory factory = new DfsFactory();
            DfsBuilder builder = DfsBuilder.Create(Connection.FileTitle, Connection.Bridge, 1);
            DateTime start = Time.Times[0];
            if (Time.TimeType == TimeType.Equidistant_Calendar)
            {
                double step = Time.NrTimeSteps > 1 ? (Time.Times[1] - start).TotalSeconds : 0;
                builder.SetTemporalAxis(factory.CreateTemporalEqCalendarAxis(eumUnit.eumUsec, start, 0, step));
            }
            else
            {
                builder.SetTemporalAxis(factory.CreateTemporalNonEqCalendarAxis(eumUnit.eumUsec, start));
            }
            foreach (TSItem item in _items)
            {
                DfsDynamicItemBuilder itemBuilder = builder.CreateDynamicItemBuilder();
                itemBuilder.Set(item.Name, new eumQuantity((eumItem)item.EumType, null), DfsSimpleType.Float);
                itemBuilder.SetValueType(DataValueType.StepAccumulated);
                builder.AddDynamicItem(itemBuilder.GetDynamicItemInfo());
            }
            builder.CreateFile(Connection.FilePath);
            IDfsFile file = builder.GetFile();
            for (int t = 0; t < Time.NrTimeSteps; t++)
            {
                foreach (TSItem item in _items)
                {
                    file.WriteItemTimeStepNext((Time.Times[t] - start).TotalSeconds, new float[] { t < item.Values.Length ? item.Values[t] : 0f });
                }
            }
            file.Close();
        }
    }

    public class TSConnection
    {
        readonly TSObject _owner;
        public string FilePath;
        public string Bridge;
        public string FileTitle;

        internal TSConnection(TSObject owner)
        {
            _owner = owner;
        }

        public void Save()
        {
            _owner.Save();
        }
    }

    public class TSTime
    {
        public TimeType TimeType;
        public int NrTimeSteps;
        internal DateTime[] Times = new DateTime[0];

        public void SetTime(DateTime[] times)
        {
            Times = (DateTime[])times.Clone();
        }
    }

    public class TSItem
    {
        readonly TSTime _time;
        public ItemDataType DataType;
        public ItemValueType ValueType;
        public string Name;
        internal int EumType;
        internal float[] Values = new float[0];

        internal TSItem(TSTime time)
        {
            _time = time;
        }

        public void SetItemEumType(int eumType)
        {
            EumType = eumType;
        }

        /// <summary>Time steps are numbered from 1.</summary>
        public void SetDataForTimeStepNr(int timeStepNr, float value)
        {
            if (Values.Length < _time.NrTimeSteps) Array.Resize(ref Values, _time.NrTimeSteps);
            Values[timeStepNr - 1] = value;
        }
    }
}
