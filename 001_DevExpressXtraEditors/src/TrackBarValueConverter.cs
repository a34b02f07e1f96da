/*
 * Converts between the track bar's integer position and an edit value whose numeric type follows
 * the multiplier's runtime type. ConvertValueToEditValue computes position times multiplier plus
 * offset, and ConvertEditValueToValue reverses it as value minus offset, divided by multiplier.
 * The decimal, double and long reverse paths round, while the int path truncates. The offset is
 * used only when its runtime type matches the multiplier's. Strings or chars that fail to parse
 * fall back to the owner's Minimum.
 */
using DevExpress.XtraEditors.Repository;
using System;

namespace DevExpress.XtraEditors {
    public class TrackBarValueConverter {
        private RepositoryItemTrackBar owner;
        public TrackBarValueConverter(RepositoryItemTrackBar owner) {
            this.owner = owner;
        }

        public object ConvertValueToEditValue(int val,object valueMultiplier,object valueOffset) {
			if (valueMultiplier is decimal) {
				decimal mult = Convert.ToDecimal(valueMultiplier);
				if(valueOffset is decimal) {
					// Dividing the offset by mult and multiplying back gives val*mult+offset; for
					// example, offset 1.5, mult 0.5 and val 3 give (3+3)*0.5 = 3.0.
					decimal res = ((decimal)valueOffset / mult + val);
					// The sign is captured before the multiply, so an exception inside the try
					// returns decimal.MaxValue or MinValue by sign; a zero res counts as negative.
					var sign = res > 0;
					try { 
						res *= mult;
						// The result is rounded to two more decimals than ValueRoundingDecimals,
						// capped at 28, so a setting of 2 rounds to 4 places; a zero result is
						// returned as is.
						if(owner.ValueRoundingDecimals.HasValue && res != 0)
							return Math.Round(res, Math.Min(owner.ValueRoundingDecimals.Value + 2, 28)); // 28 is maximum precision of a decimal number
						return res;
					}
					catch {
						return sign ? decimal.MaxValue : decimal.MinValue;
					}
				}
				else {
					return val * mult;
				}
			}
            if(valueMultiplier is double) {
                double mult = Convert.ToDouble(valueMultiplier);
                if(valueOffset is double) {
                    return ((double)valueOffset / mult + val) * mult;
                }
                else {
                    return val * mult;
                }
            }
            if(valueMultiplier is long) {
                long mult = Convert.ToInt64(valueMultiplier);
                if(valueOffset is long) {
                    long res = val;
                    var sign = res > 0;
                    try {
                        // If this throws, the catch returns long.MaxValue or MinValue chosen by
                        // the sign of val.
                        return res * mult + (long)valueOffset;
                    }
                    catch {
                        return sign ? long.MaxValue : long.MinValue;
                    }
                }
            }
            if(valueMultiplier is int) {
                int mult = Convert.ToInt32(valueMultiplier);
                if(valueOffset is int) {
                    long res = val;
                    // The multiply and add are done in long, and the result is then narrowed to
                    // int.
                    return (int)(res * mult + (int)valueOffset);
                }
                else {
                    return val * mult;
                }
            }
            // A multiplier of any other type returns the raw position.
            return val;
        }
        public int ConvertEditValueToValue(object val,object valueMultiplier,object valueOffset) {
			if (valueMultiplier is decimal) {
				decimal mult = Convert.ToDecimal(valueMultiplier);
				decimal valDecimal = ConvertToDecimal(val);
				if (valueOffset is decimal)
					return (int)Math.Round(valDecimal / mult - (decimal)valueOffset / mult);

				return (int)Math.Round(valDecimal / mult);
			}
			if (valueMultiplier is double) {
                double mult = Convert.ToDouble(valueMultiplier);
                double valDouble = ConvertToDouble(val);
                if(valueOffset is double) 
                    return (int)Math.Round(valDouble / mult - (double)valueOffset / mult);

                return (int)Math.Round(valDouble / mult);
            }
            if(valueMultiplier is long) {
                long mult = Convert.ToInt64(valueMultiplier);
                long valLong = ConvertToInt64(val);
                if(valueOffset is long) {
                    long off = (long)valueOffset;
                    // The value and the offset are each split into a quotient and a remainder by
                    // mult, so valLong - off is never formed directly.
                    long m1 = valLong / mult;
                    long o1 = off / mult;
                    long dif = valLong - m1 * mult - (off - o1 * mult);
                    // One is added when the remainder difference exceeds half of mult; for
                    // example, value 19, offset 1 and mult 5 give m1 3, o1 0 and dif 3 > 2, so the
                    // result is 4, matching 18/5 = 3.6 rounded.
                    int extra = (dif > (mult / 2) ? 1 : 0);
                    return (int)(m1 - o1 + extra);
                }
                // Without a long offset the quotient truncates toward zero instead of rounding.
                return (int)(valLong / mult);
            }
            // The value is converted through the owner before the multiplier is checked, so an
            // unrecognized multiplier type still returns the owner-converted int.
            int valInt = ConvertToInt32(val);
            if(valueMultiplier is int) {
                int mult = Convert.ToInt32(valueMultiplier);
                if(valueOffset is int) {
                    long valInt64 = valInt;
                    // The subtraction is done in long and integer division truncates; for example,
                    // value 14, offset 2 and mult 5 give 12/5 = 2.
                    return (int)((valInt64 - (int)valueOffset) / mult);
                }
                return valInt / mult;
            }
            return valInt;
        }
		/// <summary>
		/// decimal.TryParse uses the current culture; other objects go through Convert.ToDecimal.
		/// </summary>
		protected decimal ConvertToDecimal(object value) {
			if (value is string || value is char) {
				decimal number;
				if (decimal.TryParse(value.ToString(), out number))
					return number;
				return (decimal)owner.Minimum;
			}
			return Convert.ToDecimal(value);
		}
		/// <summary>
		/// Same fallback rule as ConvertToDecimal, for long values.
		/// </summary>
		protected long ConvertToInt64(object value) {
            if(value is string || value is char) {
                long number;
                if(long.TryParse(value.ToString(), out number))
                    return number;
                return owner.Minimum;
            }
            return Convert.ToInt64(value);
        }
        /// <summary>
        /// Same fallback rule, for double values.
        /// </summary>
        protected double ConvertToDouble(object value) {
            if(value is string || value is char) {
                double number;
                if(double.TryParse(value.ToString(), out number))
                    return number;
                return owner.Minimum;

            }
            return Convert.ToDouble(value);

        }

        /// <summary>
        /// Delegates to the owner, so the int path follows the owner's conversion rules.
        /// </summary>
        protected internal int ConvertToInt32(object value) {
            return this.owner.ConvertToInt32(value);
        }
    }
}
