using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace EvnoMex
{
    /// <summary>Intensity-duration of a rain series: largest intensities for standard durations and the fitted curve i = a * d^b.</summary>
    public class IDF
    {
        static readonly double[] _durationsHours = { 1, 2, 3, 6, 12, 24 };
        readonly double _dtMinutes;
        readonly double _periodDays;
        readonly string _unit;
        readonly List<double> _durations = new List<double>();
        readonly List<double> _intensities = new List<double>();
        double _a;
        double _b;
        public bool okP;

        public IDF(double dtMinutes, double periodDays, string unit)
        {
            _dtMinutes = dtMinutes;
            _periodDays = periodDays;
            _unit = unit;
        }

        public void GetIntensity(DateTime[] t, float[] v, int n)
        {
            _durations.Clear();
            _intensities.Clear();
            foreach (double hours in _durationsHours)
            {
                if (hours * 60 < _dtMinutes) continue;
                int nSteps = (int)Math.Round(hours * 60 / _dtMinutes);
                double depth = 0, maxDepth = 0;
                for (int i = 0; i < n; i++)
                {
                    depth += v[i];
                    if (i >= nSteps) depth -= v[i - nSteps];
                    maxDepth = Math.Max(maxDepth, depth);
                }
                _durations.Add(hours);
                _intensities.Add(maxDepth / hours);
            }

            // least squares on logarithms: ln i = ln a + b ln d
            double sx = 0, sy = 0, sxx = 0, sxy = 0;
            int m = 0;
            for (int k = 0; k < _durations.Count; k++)
            {
                if (_intensities[k] <= 0) continue;
                double x = Math.Log(_durations[k]), y = Math.Log(_intensities[k]);
                sx += x; sy += y; sxx += x * x; sxy += x * y;
                m++;
            }
            okP = m >= 2;
            if (okP)
            {
                _b = (m * sxy - sx * sy) / (m * sxx - sx * sx);
                _a = Math.Exp((sy - _b * sx) / m);
            }
        }

        public void ExportIntensityCsv(string path, string pixelId)
        {
            using (StreamWriter sw = new StreamWriter(Path.Combine(path, pixelId + "_IDF.csv"), false))
            {
                sw.WriteLine("Duration (hours),Intensity (" + _unit + "/hour)");
                for (int k = 0; k < _durations.Count; k++)
                {
                    sw.WriteLine(_durations[k].ToString(CultureInfo.InvariantCulture) + "," + _intensities[k].ToString(CultureInfo.InvariantCulture));
                }
            }
        }

        public string FunctionToString(bool header, string pixelId)
        {
            string line = pixelId + "," + _a.ToString(CultureInfo.InvariantCulture) + "," + _b.ToString(CultureInfo.InvariantCulture);
            return header ? "PixelID,a,b (i = a * d^b, " + _periodDays.ToString("0", CultureInfo.InvariantCulture) + " days)" + Environment.NewLine + line : line;
        }
    }
}
