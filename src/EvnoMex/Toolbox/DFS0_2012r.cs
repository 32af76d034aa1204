using System;
using System.IO;
using DHI.Generic.MikeZero;
using DHI.Generic.MikeZero.DFS;

namespace EvnoMex
{
    /// <summary>A dfs0 file of nI float items written as a matrix of values (items by time steps).</summary>
    public class DFS0_2012r
    {
        public string FileName;
        public string FilePath;
        public int nT;
        public int T0;              // first time step written
        public DateTime[] T;
        public eumUnit TUnit;
        public double dT;           // seconds
        public TimeAxisType TType;
        public int nI;
        public string[] NameI;
        public eumQuantity[] QuantityI;
        public DataValueType[] DataValueTypeI;
        public bool OkDouble;
        public bool OkValues;
        public float[,] Values;
        public IDfsFile Dfs0File;

        public void CreateEmptyFile(string title, string appTitle, int appVersion, bool okBackup)
        {
            string fileName = Path.Combine(FilePath, FileName);

            if (okBackup && File.Exists(fileName))
            {
                string fileName2 = fileName;
                while (File.Exists(fileName2))
                {
                    fileName2 = fileName2.Substring(0, fileName2.Length - 5) + "_.dfs0";
                }
                File.Copy(fileName, fileName2);
            }

            DfsFactory factory = new DfsFactory();
            DfsBuilder builder = DfsBuilder.Create(title, appTitle, appVersion);
            builder.SetDataType(0);
            builder.SetGeographicalProjection(factory.CreateProjectionUndefined());
            if (TType == TimeAxisType.CalendarEquidistant)
                builder.SetTemporalAxis(factory.CreateTemporalEqCalendarAxis(TUnit, T[T0], 0, dT));
            else
                builder.SetTemporalAxis(factory.CreateTemporalNonEqCalendarAxis(TUnit, T[T0]));
            builder.SetItemStatisticsType(StatType.RegularStat);

            for (int i = 0; i < nI; i++)
            {
                DfsDynamicItemBuilder itemBuilder = builder.CreateDynamicItemBuilder();
                itemBuilder.Set(NameI[i], QuantityI[i], DfsSimpleType.Float);
                itemBuilder.SetValueType(DataValueTypeI[i]);
                itemBuilder.SetAxis(factory.CreateAxisEqD0());
                builder.AddDynamicItem(itemBuilder.GetDynamicItemInfo());
            }

            builder.CreateFile(fileName);
            Dfs0File = builder.GetFile();
        }

        /// <summary>Writes time steps T0..nT-1; without full functionality only the first nItemsFree items carry their values.</summary>
        public void WriteMatrix(bool okFullFunctionality, int nItems, int nItemsFree)
        {
            float[] data = new float[1];
            for (int t = T0; t < nT; t++)
            {
                for (int i = 0; i < nItems; i++)
                {
                    data[0] = okFullFunctionality || i < nItemsFree ? Values[i, t] : 0f;
                    Dfs0File.WriteItemTimeStepNext(T[t].Subtract(T[T0]).TotalSeconds, data);
                }
            }
        }
    }
}
