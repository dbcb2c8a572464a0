using System;
using System.Collections.Generic;
using Interface2D;

namespace uDimensions
{
    /// <summary> Access Part Dimension Object in readonly mode. </summary>
    public class TDim
    {
        /// <summary>Record name. <br/></summary>
        public string Name { get; set; }

        /// <summary>Record value. <br/></summary>
        public object Value { get; set; }

        /// <summary>Represent stored value as string. <br/></summary>
        public string AsString { get { return Value.ToString().TrimEnd(); } }

        /// <summary>Represent stored value as integer. <br/></summary>
        public int AsInteger { get { return Convert.ToInt32(Value); } }

        /// <summary>Represent stored value as float. <br/></summary>
        public double AsFloat { get { return Convert.ToDouble(Value); } }

        /// <summary>Represent stored value as boolean. <br/></summary>
        public bool AsBoolean { get { return Convert.ToBoolean(Value); } }
    }
    
    /// <summary>
    /// Access Part Dimensions by key.
    /// </summary>
    public class TDims
    {
        private IFields fDims;

        /// <summary> Provides direct Access to Part Dimension by key. </summary>
        /// <param name="key">Part dimension character ID.</param>
        /// <remarks>"S" represents Model Piece Thickness and "E" represents Edge Distance or Piece/Border distance if no border is present.</remarks>
        public TDim this[char key] { get { return this[String.Concat(string.Empty, key)]; } }


        /// <summary> Provides direct Access to Part Dimension by key. </summary>
        /// <param name="key">Dimension key as string.</param>
        public TDim this[string key]
        {
            get
            {
                // The key is uppercased, so "b1" and "B1" find the same field, but the Name of the
                // returned TDim keeps the caller's spelling.
                object value = fDims[key.ToUpper()];
                // A null field counts as missing and throws, so a stored null cannot be read
                // through this indexer.
                if (value == null) throw new KeyNotFoundException($"Dimension with name \"{key}\" does not exists!");
                return new TDim() { Name = key, Value = value };
            }
        }

        /// <summary> Public Constructor. </summary>
        /// <param name="fields">Part Dimensions object.</param>
        public TDims(IFields fields) => fDims = fields;
    }
}
