// Stand-in for DHI's MIKE Core libraries (DHI.Generic.MikeZero.DFS), which cannot be had here.
// Written from the callers in this repository: only the members that they use.
// The ".dfs0" it writes is a plain text file: a header, then one tab-separated line per time step.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DHI.Generic.MikeZero.DFS
{
    public enum DfsSimpleType { Float }

    public enum DataValueType { StepAccumulated }

    public enum StatType { RegularStat }

    public enum TimeAxisType { CalendarEquidistant, CalendarNonEquidistant }

    public class DfsProjection
    {
    }

    public class DfsAxis
    {
    }

    public class DfsTemporalAxis
    {
        public TimeAxisType TimeAxisType;
        public eumUnit Unit;
        public DateTime Start;
        public double StartOffset;
        public double Step;
    }

    public class DfsFactory
    {
        public DfsProjection CreateProjectionUndefined()
        {
            return new DfsProjection();
        }

        public DfsTemporalAxis CreateTemporalEqCalendarAxis(eumUnit unit, DateTime start, double startOffset, double step)
        {
            return new DfsTemporalAxis { TimeAxisType = TimeAxisType.CalendarEquidistant, Unit = unit, Start = start, StartOffset = startOffset, Step = step };
        }

        public DfsTemporalAxis CreateTemporalNonEqCalendarAxis(eumUnit unit, DateTime start)
        {
            return new DfsTemporalAxis { TimeAxisType = TimeAxisType.CalendarNonEquidistant, Unit = unit, Start = start };
        }

        public DfsAxis CreateAxisEqD0()
        {
            return new DfsAxis();
        }
    }

    public class DfsDynamicItemInfo
    {
        public string Name;
        public eumQuantity Quantity;
        public DfsSimpleType DataType;
        public DataValueType ValueType;
    }

    public class DfsDynamicItemBuilder
    {
        readonly DfsDynamicItemInfo _info = new DfsDynamicItemInfo();

        public void Set(string name, eumQuantity quantity, DfsSimpleType dataType)
        {
            _info.Name = name;
            _info.Quantity = quantity;
            _info.DataType = dataType;
        }

        public void SetValueType(DataValueType valueType)
        {
            _info.ValueType = valueType;
        }

        /// <summary>
        /// The axis is discarded in this stub, while DHI's item builder stores it with the item.
        /// </summary>
        public void SetAxis(DfsAxis axis)
        {
        }

        /// <summary>
        /// The coordinates are ignored in this stub, unlike DHI's item builder, which records them
        /// on the item.
        /// </summary>
        public void SetReferenceCoordinates(float x, float y, float z)
        {
        }

        public DfsDynamicItemInfo GetDynamicItemInfo()
        {
            return _info;
        }
    }

    public class DfsBuilder
    {
        string _title;
        string _appTitle;
        int _appVersion;
        int _dataType;
        DfsTemporalAxis _timeAxis;
        readonly List<DfsDynamicItemInfo> _items = new List<DfsDynamicItemInfo>();
        IDfsFile _file;

        public static DfsBuilder Create(string fileTitle, string appTitle, int appVersion)
        {
            return new DfsBuilder { _title = fileTitle, _appTitle = appTitle, _appVersion = appVersion };
        }

        public void SetDataType(int dataType)
        {
            _dataType = dataType;
        }

        /// <summary>
        /// The projection is ignored in this stub, while DHI's builder writes it into the file
        /// header.
        /// </summary>
        public void SetGeographicalProjection(DfsProjection projection)
        {
        }

        public void SetTemporalAxis(DfsTemporalAxis timeAxis)
        {
            _timeAxis = timeAxis;
        }

        /// <summary>
        /// The statistics type is ignored in this stub, unlike DHI's builder, which records it in
        /// the file.
        /// </summary>
        public void SetItemStatisticsType(StatType statType)
        {
        }

        public DfsDynamicItemBuilder CreateDynamicItemBuilder()
        {
            return new DfsDynamicItemBuilder();
        }

        public void AddDynamicItem(DfsDynamicItemInfo item)
        {
            _items.Add(item);
        }

        public void CreateFile(string fileName)
        {
            StreamWriter writer = new StreamWriter(fileName, false, new UTF8Encoding(false));
            writer.WriteLine("// dfs0 stand-in (stubs/DHI): a text file, not DHI's binary format");
            writer.WriteLine("Title: " + _title);
            writer.WriteLine("Application: " + _appTitle + " " + _appVersion.ToString(CultureInfo.InvariantCulture));
            writer.WriteLine("DataType: " + _dataType.ToString(CultureInfo.InvariantCulture));
            writer.WriteLine("TimeAxis: " + _timeAxis.TimeAxisType + "\t" + DfsFile.Format(_timeAxis.Start) + "\t" +
                             _timeAxis.StartOffset.ToString(CultureInfo.InvariantCulture) + "\t" + _timeAxis.Step.ToString(CultureInfo.InvariantCulture) + "\t" + _timeAxis.Unit);
            for (int i = 0; i < _items.Count; i++)
            {
                writer.WriteLine("Item " + (i + 1).ToString(CultureInfo.InvariantCulture) + ": " + _items[i].Name + "\t" + _items[i].Quantity + "\t" + _items[i].DataType + "\t" + _items[i].ValueType);
            }
            _file = new DfsFile(writer, _timeAxis, _items.Count);
        }

        public IDfsFile GetFile()
        {
            return _file;
        }
    }

    public interface IDfsFile
    {
        void WriteItemTimeStepNext(double time, float[] data);
        void Close();
    }

    /// <summary>An open dfs0 stand-in: each call writes one item of the current time step.</summary>
    class DfsFile : IDfsFile
    {
        readonly StreamWriter _writer;
        readonly DfsTemporalAxis _timeAxis;
        readonly int _nItems;
        int _iItem;
        int _iStep;
        readonly StringBuilder _line = new StringBuilder();

        internal DfsFile(StreamWriter writer, DfsTemporalAxis timeAxis, int nItems)
        {
            _writer = writer;
            _timeAxis = timeAxis;
            _nItems = nItems;
        }

        internal static string Format(DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>The time (seconds from the start) counts on a non-equidistant axis; an equidistant one steps by its step.</summary>
        public void WriteItemTimeStepNext(double time, float[] data)
        {
            if (_iItem == 0)
            {
                double seconds = _timeAxis.TimeAxisType == TimeAxisType.CalendarEquidistant ? _timeAxis.StartOffset + _iStep * _timeAxis.Step : time;
                _line.Clear().Append(Format(_timeAxis.Start.AddSeconds(seconds)));
            }
            foreach (float value in data)
            {
                _line.Append('\t').Append(value.ToString("R", CultureInfo.InvariantCulture));
            }
            // A row is written only once every item of the step has arrived, so items written
            // before Close that leave a step incomplete never reach the file in this stub, while
            // DHI's library writes each item as it is given.
            if (++_iItem == _nItems)
            {
                _writer.WriteLine(_line.ToString());
                _iItem = 0;
                _iStep++;
            }
        }

        public void Close()
        {
            _writer.Close();
        }
    }
}
