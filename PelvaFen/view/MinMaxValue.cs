/*
 * Collects the smallest and largest of a series of values and turns them into rounded bounds
 * (MinRange, MaxRange) and a step size (Step). Callers seed the extremes with a Reset, widen them
 * with apply or ApplyMax, then call ApplyMaxRange with a RangeType. SG and SGTemp look both bounds
 * up in fixed threshold tables built from Min and Max. Every other type pads Max by ten percent,
 * snaps it onto a ladder, and sets MinRange from the sign of Min. The range methods read Min and
 * Max but never change them. Being a struct, a copy keeps its own fields, so calls made on a copy
 * do not reach the original.
 */
using System;
using PelvaFen.view;

namespace PelvaFen.view
{
    /// <summary>
    /// Mutable value type with public fields; a default instance has every field at zero.
    /// </summary>
    struct MinMaxValue
    {
        /// <summary>
        /// Largest and smallest values seen so far. apply widens them, and the range methods only
        /// read them.
        /// </summary>
        public double Max;
        public double Min;
        /// <summary>
        /// Outputs of the range methods: bounds snapped around Min and Max, and the interval chosen
        /// for the span between them.
        /// </summary>
        public double MaxRange;
        public double MinRange;
        public double Step;  

        /// <summary>
        /// Uses exact double equality, so this is true after Reset(), after Reset(x, x), or when
        /// every applied value matched the seed.
        /// </summary>
        public Boolean IsSame()
        {
            return (Min == Max);
        }

        /// <summary>
        /// Zero stays a real extreme. After this, applying only 3 and 7 leaves Min at 0 and Max at
        /// 7, so the tracked span still includes zero.
        /// </summary>
        public void Reset()
        {
            Min = 0;
            Max = 0;
        }

        /// <summary>
        /// Seeding both extremes with the same first value lets later apply calls widen from real
        /// data instead of from zero.
        /// </summary>
        public void Reset(double min, double max)
        {
            Min = min;
            Max = max;
        }


        /// <summary>
        /// Widens the extremes to include value. An equal value changes nothing, and a NaN fails
        /// both comparisons and is ignored.
        /// </summary>
        public void apply(double value)
        {
            if (Max < value)
            {
                Max = value;
            }

            if (Min > value)
            {
                Min = value;
            }
        }

        /// <summary>
        /// Raises Max only; Min is left alone even if maxValue is below it.
        /// </summary>
        public void ApplyMax(double maxValue)
        {

            if (Max < maxValue)
            {
                Max = maxValue;
            }
        }

        /// <summary>
        /// Normal-mode range computed from the current Max alone.
        /// </summary>
        public void ApplyMaxRange()
        {
            applyMaxRange(Max);
        }

        /// <summary>
        /// Uses value when the extremes are equal or value exceeds Max, otherwise Max. It pads that
        /// by ten percent, rounds to one decimal with banker's rounding, then snaps through
        /// SetNormalRange. Example: Max 4.2 and value 3 give 4.62, rounded to 4.6, snapped to
        /// MaxRange 5 with Step 1. Tiny inputs round to 0.0 (0.003 becomes 0.0033, then 0) and land
        /// on the lowest rung, 0.005. value does not update Max.
        /// </summary>
        public void applyMaxRange(double value)
        {
            if (IsSame() || value > Max)
            {
                MaxRange = Math.Round(value * 1.1, 1, MidpointRounding.ToEven);
            }
            else
            {
                MaxRange = Math.Round(Max * 1.1, 1, MidpointRounding.ToEven);

            }

            SetNormalRange();
        }
        /// <summary>
        /// SG and SGTemp use their own tables. Any other type, including an undefined enum value,
        /// takes the ten-percent path through ApplyMaxRange().
        /// </summary>
        public void ApplyMaxRange(RangeType type)
        {
            switch (type)
            {
                case RangeType.SG:
                    SetSgRange();
                    break;
                case RangeType.SGTemp:
                    SetSgtempRange();
                    break;
                default:
                    ApplyMaxRange();
                    break;
            }

        }
        #region Range setting 

        /// <summary>
        /// Table lookup for SGTemp: MaxRange comes from Max and MinRange from Min, each by a chain
        /// of thresholds, and Step comes from the span between the two results.
        /// </summary>
        private void SetSgtempRange()
        {
            MaxRange = Math.Round(Max + 10, 0);
            // Max is snapped strictly upward. Below 1 it goes to the next multiple of 0.05: 0.42
            // gives 0.45, exactly 0.45 gives 0.5, and anything from 0 up to 0.15 gives 0.15. Above
            // 1 it goes to 5, 10, 15, 20, then tens up to 100. A negative Max gives 100, and a Max
            // of 100 or more is used as is with no padding.
            if (Max < 0)
            {
                MaxRange = 100;
            }
            else if (Max < 0.15)
            {
                MaxRange = 0.15;
            }
            else if (Max < 0.2)
            {
                MaxRange = 0.2;
            }
            else if (Max < 0.25)
            {
                MaxRange = 0.25;
            }
            else if (Max < 0.3)
            {
                MaxRange = 0.3;
            }
            else if (Max < 0.35)
            {
                MaxRange = 0.35;
            }
            else if (Max < 0.40)
            {
                MaxRange = 0.4;
            }
            else if (Max < 0.45)
            {
                MaxRange = 0.45;
            }
            else if (Max < 0.5)
            {
                MaxRange = 0.5;
            }
            else if (Max < 0.55)
            {
                MaxRange = 0.55;
            }
            else if (Max < 0.6)
            {
                MaxRange = 0.6;
            }
            else if (Max < 0.65)
            {
                MaxRange = 0.65;
            }
            else if (Max < 0.7)
            {
                MaxRange = 0.7;
            }
            else if (Max < 0.75)
            {
                MaxRange = 0.75;
            }
            else if (Max < 0.8)
            {
                MaxRange = 0.8;
            }
            else if (Max < 0.85)
            {
                MaxRange = 0.85;
            }
            else if (Max < 0.9)
            {
                MaxRange = 0.9;
            }
            else if (Max < 0.95)
            {
                MaxRange = 0.95;
            }
            else if (Max < 1)
            {
                MaxRange = 1;
            }
            else if (Max < 5)
            {
                MaxRange = 5;
            }
            else if (Max < 10)
            {
                MaxRange = 10;
            }
            else if (Max < 15)
            {
                MaxRange = 15;
            }
            else if (Max < 20)
            {
                MaxRange = 20;
            }
            else if (Max < 30)
            {
                MaxRange = 30;
            }
            else if (Max < 40)
            {
                MaxRange = 40;
            }
            else if (Max < 50)
            {
                MaxRange = 50;
            }
            else if (Max < 60)
            {
                MaxRange = 60;
            }
            else if (Max < 70)
            {
                MaxRange = 70;
            }
            else if (Max < 80)
            {
                MaxRange = 80;
            }
            else if (Max < 90)
            {
                MaxRange = 90;
            }
            else if (Max < 100)
            {
                MaxRange = 100;
            }
            else
            {
                MaxRange = Max;
            }
            // Min is snapped downward. Above 5 and up to 100 it falls to its bracket's lower edge
            // (57 gives 50, 100 gives 90). Anything above 100 and below 1000 gives 100, and 1000
            // or more gives 0. Below 1 it lands one 0.05 notch under its bracket: 0.42 lies in
            // (0.40, 0.45] and gives 0.35, down to 0.1. Values from 0 to 0.15 give 0, and a
            // negative Min is kept as is.
            if (Min >= 1000)
            {
                MinRange = 0;
            }
            else if (Min > 100)
            {
                MinRange = 100;
            }
            else if (Min > 90)
            {
                MinRange = 90;
            }
            else if (Min > 80)
            {
                MinRange = 80;
            }
            else if (Min > 70)
            {
                MinRange = 70;
            }
            else if (Min > 60)
            {
                MinRange = 60;
            }
            else if (Min > 50)
            {
                MinRange = 50;
            }
            else if (Min > 40)
            {
                MinRange = 40;
            }
            else if (Min > 30)
            {
                MinRange = 30;
            }
            else if (Min > 20)
            {
                MinRange = 20;
            }
            else if (Min > 15)
            {
                MinRange = 15;
            }
            else if (Min > 10)
            {
                MinRange = 10;
            }
            else if (Min > 5)
            {
                MinRange = 5;
            }
            else if (Min > 1)
            {
                // A Min above 1 and up to 5 drops straight to 0 rather than to a nearby edge,
                // unlike the brackets above and below it.
                MinRange = 0;
            }
            else if (Min > 0.95)
            {
                MinRange = 0.90;
            }
            else if (Min > 0.9)
            {
                MinRange = 0.85;
            }
            else if (Min > 0.85)
            {
                MinRange = 0.8;
            }
            else if (Min > 0.8)
            {
                MinRange = 0.75;
            }
            else if (Min > 0.75)
            {
                MinRange = 0.7;
            }
            else if (Min > 0.7)
            {
                MinRange = 0.65;
            }
            else if (Min > 0.65)
            {
                MinRange = 0.6;
            }
            else if (Min > 0.6)
            {
                MinRange = 0.55;
            }
            else if (Min > 0.55)
            {
                MinRange = 0.5;
            }
            else if (Min > 0.5)
            {
                MinRange = 0.45;
            }
            else if (Min > 0.45)
            {
                MinRange = 0.40;
            }
            else if (Min > 0.40)
            {
                MinRange = 0.35;
            }
            else if (Min > 0.35)
            {
                MinRange = 0.3;
            }
            else if (Min > 0.3)
            {
                MinRange = 0.25;
            }
            else if (Min > 0.25)
            {
                MinRange = 0.20;
            }
            else if (Min > 0.20)
            {
                MinRange = 0.15;
            }
            else if (Min > 0.15)
            {
                MinRange = 0.1;
            }
            else if (Min >= 0)
            {
                MinRange = 0;
            }
            else
            {
                MinRange = Min;
            }

            // Step comes from the span. Up to 1 gives 0.2, up to 2 gives 0.4, up to 5 gives 1,
            // then 2, 3, 4 and 5 for spans up to 10, 15, 20 and 25. Up to 75 gives 10, below 100
            // gives 20, and from 100 it is 10 again. Example: Max 57 and Min 12 give 60 and 10, a
            // span of 50, so Step is 10.
            double step = MaxRange - MinRange;

            double tempstep = 10;
            if (step >= 100)
            {
                tempstep = 10;
            }
            else if (step <= 1)
            {
                tempstep = 0.2;
            }
            else if (step <= 2)
            {
                tempstep = 0.4;
            }
            else if (step <= 5)
            {
                tempstep = 1;
            }
            else if (step <= 10)
            {
                tempstep = 2;
            }
            else if (step <= 15)
            {
                tempstep = 3;
            }
            else if (step <= 20)
            {
                tempstep = 4;
            }
            else if (step <= 25)
            {
                tempstep = 5;
            }
            else if (step <= 75)
            {
                tempstep = 10;
            }
            else
            {

                tempstep = 20;
            }
            Step = tempstep;
        }
        /// <summary>
        /// Same three-stage lookup as SetSgtempRange, with finer cuts between 1 and 5 and its own
        /// step table for narrow spans.
        /// </summary>
        private void SetSgRange()
        {
            MaxRange = Math.Round(Max + 10, 0);
            // Below 2, Max snaps strictly upward to the next multiple of 0.05 (1.42 gives 1.45,
            // exactly 1.45 gives 1.5). From 2 to 5 it goes to the next multiple of 0.5 (exactly 2
            // gives 2.5). Above that it follows the same 5, 10, 15, 20 and tens ladder as SGTemp.
            // A negative Max gives 100, and 100 or more is used as is.
            if (Max < 0)
            {
                MaxRange = 100;
            }
            else if (Max < 0.15)
            {
                MaxRange = 0.15;
            }
            else if (Max < 0.2)
            {
                MaxRange = 0.2;
            }
            else if (Max < 0.25)
            {
                MaxRange = 0.25;
            }
            else if (Max < 0.3)
            {
                MaxRange = 0.3;
            }
            else if (Max < 0.35)
            {
                MaxRange = 0.35;
            }
            else if (Max < 0.40)
            {
                MaxRange = 0.4;
            }
            else if (Max < 0.45)
            {
                MaxRange = 0.45;
            }
            else if (Max < 0.5)
            {
                MaxRange = 0.5;
            }
            else if (Max < 0.55)
            {
                MaxRange = 0.55;
            }
            else if (Max < 0.6)
            {
                MaxRange = 0.6;
            }
            else if (Max < 0.65)
            {
                MaxRange = 0.65;
            }
            else if (Max < 0.7)
            {
                MaxRange = 0.7;
            }
            else if (Max < 0.75)
            {
                MaxRange = 0.75;
            }
            else if (Max < 0.8)
            {
                MaxRange = 0.8;
            }
            else if (Max < 0.85)
            {
                MaxRange = 0.85;
            }
            else if (Max < 0.9)
            {
                MaxRange = 0.9;
            }
            else if (Max < 0.95)
            {
                MaxRange = 0.95;
            }
            else if (Max < 1)
            {
                MaxRange = 1;
            }
            else if (Max < 1.05)
            {
                MaxRange = 1.05;
            }
            else if (Max < 1.1)
            {
                MaxRange = 1.1;
            }
            else if (Max < 1.15)
            {
                MaxRange = 1.15;
            }
            else if (Max < 1.2)
            {
                MaxRange = 1.2;
            }
            else if (Max < 1.25)
            {
                MaxRange = 1.25;
            }
            else if (Max < 1.3)
            {
                MaxRange = 1.3;
            }
            else if (Max < 1.35)
            {
                MaxRange = 1.35;
            }
            else if (Max < 1.4)
            {
                MaxRange = 1.4;
            }
            else if (Max < 1.45)
            {
                MaxRange = 1.45;
            }
            else if (Max < 1.5)
            {
                MaxRange = 1.5;
            }
            else if (Max < 1.55)
            {
                MaxRange = 1.55;
            }
            else if (Max < 1.6)
            {
                MaxRange = 1.6;
            }
            else if (Max < 1.65)
            {
                MaxRange = 1.65;
            }
            else if (Max < 1.7)
            {
                MaxRange = 1.7;
            }
            else if (Max < 1.75)
            {
                MaxRange = 1.75;
            }
            else if (Max < 1.8)
            {
                MaxRange = 1.8;
            }
            else if (Max < 1.85)
            {
                MaxRange = 1.85;
            }
            else if (Max < 1.9)
            {
                MaxRange = 1.9;
            }
            else if (Max < 1.95)
            {
                MaxRange = 1.95;
            }
            else if (Max < 2)
            {
                MaxRange = 2;
            }
            else if (Max < 2.5)
            {
                MaxRange = 2.5;
            }
            else if (Max < 3)
            {
                MaxRange = 3;
            }
            else if (Max < 3.5)
            {
                MaxRange = 3.5;
            }
            else if (Max < 4)
            {
                MaxRange = 4;
            }
            else if (Max < 4.5)
            {
                MaxRange = 4.5;
            }
            else if (Max < 5)
            {
                MaxRange = 5;
            }
            else if (Max < 10)
            {
                MaxRange = 10;
            }
            else if (Max < 15)
            {
                MaxRange = 15;
            }
            else if (Max < 20)
            {
                MaxRange = 20;
            }
            else if (Max < 30)
            {
                MaxRange = 30;
            }
            else if (Max < 40)
            {
                MaxRange = 40;
            }
            else if (Max < 50)
            {
                MaxRange = 50;
            }
            else if (Max < 60)
            {
                MaxRange = 60;
            }
            else if (Max < 70)
            {
                MaxRange = 70;
            }
            else if (Max < 80)
            {
                MaxRange = 80;
            }
            else if (Max < 90)
            {
                MaxRange = 90;
            }
            else if (Max < 100)
            {
                MaxRange = 100;
            }
            else
            {
                MaxRange = Max;
            }
            // Min from 1000 up gives 0, and (2, 3] gives 2. From 1.15 to 2, and below 1, it drops
            // one 0.05 notch under its bracket (1.42 gives 1.35, 1 gives 0.9). The range (1, 1.15]
            // gives 1, [0, 0.15] gives 0, and a negative Min is kept.
            if (Min >= 1000)
            {
                MinRange = 0;
            }
            else if (Min > 3)
            {
                // The cast drops the fraction toward zero (7.8 gives 7). Here Min lies above 3 and
                // below 1000, so it fits in an int.
                MinRange = (int)Min;
            }
            else if (Min > 2)
            {
                MinRange = 2;
            }
            else if (Min > 1.95)
            {
                MinRange = 1.90;
            }
            else if (Min > 1.9)
            {
                MinRange = 1.85;
            }
            else if (Min > 1.85)
            {
                MinRange = 1.8;
            }
            else if (Min > 1.8)
            {
                MinRange = 1.75;
            }
            else if (Min > 1.75)
            {
                MinRange = 1.7;
            }
            else if (Min > 1.7)
            {
                MinRange = 1.65;
            }
            else if (Min > 1.65)
            {
                MinRange = 1.6;
            }
            else if (Min > 1.6)
            {
                MinRange = 1.55;
            }
            else if (Min > 1.55)
            {
                MinRange = 1.5;
            }
            else if (Min > 1.5)
            {
                MinRange = 1.45;
            }
            else if (Min > 1.45)
            {
                MinRange = 1.4;
            }
            else if (Min > 1.4)
            {
                MinRange = 1.35;
            }
            else if (Min > 1.35)
            {
                MinRange = 1.3;
            }
            else if (Min > 1.3)
            {
                MinRange = 1.25;
            }
            else if (Min > 1.25)
            {
                MinRange = 1.2;
            }
            else if (Min > 1.2)
            {
                MinRange = 1.15;
            }
            else if (Min > 1.15)
            {
                MinRange = 1.10;
            }
            else if (Min > 1)
            {
                MinRange = 1;
            }
            else if (Min > 0.95)
            {
                MinRange = 0.90;
            }
            else if (Min > 0.9)
            {
                MinRange = 0.85;
            }
            else if (Min > 0.85)
            {
                MinRange = 0.8;
            }
            else if (Min > 0.8)
            {
                MinRange = 0.75;
            }
            else if (Min > 0.75)
            {
                MinRange = 0.7;
            }
            else if (Min > 0.7)
            {
                MinRange = 0.65;
            }
            else if (Min > 0.65)
            {
                MinRange = 0.6;
            }
            else if (Min > 0.6)
            {
                MinRange = 0.55;
            }
            else if (Min > 0.55)
            {
                MinRange = 0.5;
            }
            else if (Min > 0.5)
            {
                MinRange = 0.45;
            }
            else if (Min > 0.45)
            {
                MinRange = 0.40;
            }
            else if (Min > 0.40)
            {
                MinRange = 0.35;
            }
            else if (Min > 0.35)
            {
                MinRange = 0.3;
            }
            else if (Min > 0.3)
            {
                MinRange = 0.25;
            }
            else if (Min > 0.25)
            {
                MinRange = 0.20;
            }
            else if (Min > 0.20)
            {
                MinRange = 0.15;
            }
            else if (Min > 0.15)
            {
                MinRange = 0.1;
            }
            else if (Min >= 0)
            {
                MinRange = 0;
            }
            else
            {
                MinRange = Min;
            }
            // Step is 0.02 for spans up to 0.15, 0.04 up to 0.3, 0.05 up to 0.4, 0.1 up to 0.6 and
            // 0.15 up to 0.8. Anything wider but below 100 gets 0.2, and from 100 it is 10.
            // Example: Max 1.42 and Min 1.33 give 1.45 and 1.25, a span of about 0.2, so Step is
            // 0.04.
            double step = MaxRange - MinRange;

            double tempstep = 0.1;
            if (step >= 100)
            {
                tempstep = 10;
            }
            else if (step <= 0.15)
            {
                tempstep = 0.02;
            }
            else if (step <= 0.3)
            {
                tempstep = 0.04;
            }
            else if (step <= 0.4)
            {
                tempstep = 0.05;
            }
            else if (step <= 0.6)
            {
                tempstep = 0.1;
            }
            else if (step <= 0.8)
            {
                tempstep = 0.15;
            }
            else
            {

                tempstep = 0.2;
            }
            Step = tempstep;
        }
        /// <summary>
        /// Snaps the padded MaxRange up to the next rung of a fixed ladder and takes that rung's
        /// Step. A value exactly on a rung moves to the next one: 5 gives 8 with Step 1.5, while
        /// 4.6 gives 5 with Step 1. Step is about a fifth of the bound on the low rungs and a
        /// smaller share higher up (200 gets 40, 900 gets 50).
        /// </summary>
        private void SetNormalRange()
        {
            if (MaxRange < 0.005)
            {
                MaxRange = 0.005;
                Step = 0.001;
            }
            else if (MaxRange < 0.01)
            {
                MaxRange = 0.01;
                Step = 0.002;
            }
            else if (MaxRange < 0.05)
            {
                MaxRange = 0.05;
                Step = 0.01;
            }
            else if (MaxRange < 0.1)
            {
                MaxRange = 0.1;
                Step = 0.02;
            }
            else if (MaxRange < 0.2)
            {
                MaxRange = 0.2;
                Step = 0.05;
            }
            else if (MaxRange < 0.3)
            {
                MaxRange = 0.3;
                Step = 0.05;
            }
            else if (MaxRange < 0.40)
            {
                MaxRange = 0.4;
                Step = 0.08;
            }
            else if (MaxRange < 0.5)
            {
                MaxRange = 0.5;
                Step = 0.1;
            }
            else if (MaxRange < 0.6)
            {
                MaxRange = 0.6;
                Step = 0.1;
            }
            else if (MaxRange < 0.7)
            {
                MaxRange = 0.7;
                Step = 0.1;
            }
            else if (MaxRange < 0.8)
            {
                MaxRange = 0.8;
                Step = 0.15;
            }
            else if (MaxRange < 0.9)
            {
                MaxRange = 0.9;
                Step = 0.15;
            }
            else if (MaxRange < 1.0)
            {
                MaxRange = 1;
                Step = 0.2;
            }
            else if (MaxRange < 1.1)
            {
                MaxRange = 1.1;
                Step = 0.2;
            }
            else if (MaxRange < 1.20)
            {
                MaxRange = 1.2;
                Step = 0.2;
            }
            else if (MaxRange < 1.3)
            {
                MaxRange = 1.3;
                Step = 0.20;
            }
            else if (MaxRange < 1.40)
            {
                MaxRange = 1.4;
                Step = 0.2;
            }
            else if (MaxRange < 1.5)
            {
                MaxRange = 1.5;
                Step = 0.3;
            }
            else if (MaxRange < 1.6)
            {
                MaxRange = 1.6;
                Step = 0.3;
            }
            else if (MaxRange < 1.7)
            {
                MaxRange = 1.7;
                Step = 0.3;
            }
            else if (MaxRange < 1.8)
            {
                MaxRange = 1.8;
                Step = 0.3;
            }
            else if (MaxRange < 1.9)
            {
                MaxRange = 1.9;
                Step = 0.3;
            }
            else if (MaxRange < 2.0)
            {
                MaxRange = 2;
                Step = 0.50;
            }
            else if (MaxRange < 2.5)
            {
                MaxRange = 2.5;
                Step = 0.5;
            }
            else if (MaxRange < 3.0)
            {
                MaxRange = 3;
                Step = 0.5;
            }
            else if (MaxRange < 5.0)
            {
                MaxRange = 5;
                Step = 1;
            }
            else if (MaxRange < 8.0)
            {
                MaxRange = 8;
                Step = 1.5;
            }
            else if (MaxRange < 10)
            {
                MaxRange = 10;
                Step = 2;
            }
            else if (MaxRange < 12)
            {
                MaxRange = 12;
                Step = 2;
            }
            else if (MaxRange < 14)
            {
                MaxRange = 14;
                Step = 2.5;
            }
            else if (MaxRange < 16)
            {
                MaxRange = 16;
                Step = 3;
            }
            else if (MaxRange < 18)
            {
                MaxRange = 18;
                Step = 3;
            }
            else if (MaxRange < 20)
            {
                MaxRange = 20;
                Step = 4;
            }
            else if (MaxRange < 30)
            {
                MaxRange = 30;
                Step = 5;
            }
            else if (MaxRange < 40)
            {
                MaxRange = 40;
                Step = 5;
            }
            else if (MaxRange < 50)
            {
                MaxRange = 50;
                Step = 10;
            }
            else if (MaxRange < 60)
            {
                MaxRange = 60;
                Step = 10;
            }
            else if (MaxRange < 70)
            {
                MaxRange = 70;
                Step = 10;
            }
            else if (MaxRange < 80)
            {
                MaxRange = 80;
                Step = 20;
            }
            else if (MaxRange < 90)
            {
                MaxRange = 90;
                Step = 20;
            }
            else if (MaxRange < 100)
            {
                MaxRange = 100;
                Step = 20;
            }
            else if (MaxRange < 110)
            {
                MaxRange = 110;
                Step = 20;
            }
            else if (MaxRange < 120)
            {
                MaxRange = 120;
                Step = 20;
            }
            else if (MaxRange < 130)
            {
                MaxRange = 130;
                Step = 20;
            }
            else if (MaxRange < 140)
            {
                MaxRange = 140;
                Step = 20;
            }
            else if (MaxRange < 150)
            {
                MaxRange = 150;
                Step = 30;
            }
            else if (MaxRange < 160)
            {
                MaxRange = 160;
                Step = 30;
            }
            else if (MaxRange < 170)
            {
                MaxRange = 170;
                Step = 30;
            }
            else if (MaxRange < 180)
            {
                MaxRange = 180;
                Step = 30;
            }
            else if (MaxRange < 190)
            {
                MaxRange = 190;
                Step = 40;
            }
            else if (MaxRange < 200)
            {
                MaxRange = 200;
                Step = 40;
            }
            else if (MaxRange < 250)
            {
                MaxRange = 250;
                Step = 50;
            }
            else if (MaxRange < 300)
            {
                MaxRange = 300;
                Step = 50;
            }
            else if (MaxRange < 350)
            {
                MaxRange = 350;
                Step = 50;
            }
            else if (MaxRange < 400)
            {
                MaxRange = 400;
                Step = 50;
            }
            else if (MaxRange < 500)
            {
                MaxRange = 500;
                Step = 50;
            }
            else if (MaxRange < 600)
            {
                MaxRange = 600;
                Step = 50;
            }
            else if (MaxRange < 700)
            {
                MaxRange = 700;
                Step = 50;
            }
            else if (MaxRange < 800)
            {
                MaxRange = 800;
                Step = 50;
            }
            else if (MaxRange < 900)
            {
                MaxRange = 900;
                Step = 50;
            }
            else
            {
                // The last rung catches every larger MaxRange, so 900 and 5000 both become 1500
                // with Step 100.
                MaxRange = 1500;
                Step = 100;
            }

            // MinRange depends only on where Min falls. Below -10 gives -20 (Min -35 also gives
            // -20), from -10 up to 0 gives -10, and zero or positive gives 0. After Reset() with
            // only non-negative values applied, Min stays 0, so MinRange is 0.
            if (Min < -10)
            {
                MinRange = -20;
            }
            else if (Min < 0)
            {
                MinRange = -10;
            }
            else
            {
                MinRange = 0;
            }
        }

        #endregion
    }
}
