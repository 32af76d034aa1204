namespace EvnoMex
{
    public static class Math1D
    {
        public static string ToStringA(string[] values, string separator)
        {
            return string.Join(separator, values);
        }

        public static T[] Copy<T>(T[] values)
        {
            return (T[])values.Clone();
        }
    }
}
