// The drive parameter sets that the oscilloscope window offers: a set is a group of items read
// from one register group, each item a register of it.
using System.Collections.Generic;

namespace com.telvovo.LRAP
{
    /// <summary>
    /// How the items of a set are held in the drive's registers.
    /// </summary>
    public enum DataType
    {
        /// <summary>One signed 16-bit register per item.</summary>
        Int16 = 5
    }

    public interface IParamData
    {
        string Unit { get; }
    }

    public interface IParamItem
    {
        string Name { get; }
        /// <summary>The register in its set's group.</summary>
        short Address { get; }
        IParamData Data { get; }
    }

    public interface IParamHidden
    {
        bool IsHidden { get; }
    }

    public interface IParamSet
    {
        byte Group { get; }
        IParamHidden Hidden { get; }
        IParamItemCollection Items { get; }
    }

    public class IParamItemCollection : List<IParamItem>
    {
    }

    public class IParamSetCollection : List<IParamSet>
    {
    }

    class ParamData : IParamData
    {
        public string Unit { get; set; }
    }

    class ParamItem : IParamItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public short Address { get; set; }
        public IParamData Data { get; set; }

        /// <summary>
        /// The caption in the channel lists, e.g. "PA-01 Control mode".
        /// </summary>
        public override string ToString()
        {
            return Name + " " + Text + (string.IsNullOrEmpty(Data.Unit) ? "" : " (" + Data.Unit + ")");
        }
    }

    class ParamHidden : IParamHidden
    {
        public bool IsHidden { get; set; }
    }

    class ParamSet : IParamSet
    {
        readonly IParamItemCollection items = new IParamItemCollection();

        public byte Group { get; set; }
        public IParamHidden Hidden { get; set; }
        public IParamItemCollection Items { get { return items; } }
    }
}
