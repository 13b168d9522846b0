namespace com.telvovo.LRAP
{
    public static partial class Utility
    {
        /// <summary>
        /// An item named name (e.g. "PA-01") at register address of its set's group, shown with
        /// its text.
        /// </summary>
        public static IParamItem CreateParamItem(string name, string symbol, short address, string text, IParamData data)
        {
            return new ParamItem { Name = name, Address = address, Text = text, Data = data };
        }

        public static IParamData CreateParamData(int digits, int defaultValue, string range, string unit, int flags, double[] values)
        {
            return new ParamData { Unit = unit };
        }

        public static IParamSet CreateParamSet(DataType dataType, byte group, IParamHidden hidden, string name, string text)
        {
            return new ParamSet { Group = group, Hidden = hidden };
        }

        public static IParamHidden CreateParamHidden(bool isHidden)
        {
            return new ParamHidden { IsHidden = isHidden };
        }
    }
}
