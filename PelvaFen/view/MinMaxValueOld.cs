/*
 * Works out chart axis settings (a top, a floor and a tick step) from the smallest and largest
 * values seen, using fixed lookup bands. Each of the three static methods builds a fresh struct,
 * fills all three fields and returns it, so calls share no state and can come in any order. The
 * first snaps only the top and takes the step from that same band. The second rounds the top up to
 * 0.05 and drops the floor one band, then picks the step from the span. The third adds ten units
 * of headroom and also picks the step from the span.
 */
using System;

namespace PelvaFen.view
{
    /// <summary>
    /// Static factory form of the axis rules. Each method returns a new value and keeps no running
    /// extremes.
    /// </summary>
    struct MinMaxValueOld
    {
        /// <summary>
        /// Axis top. GetMinMax always sets it from a band table, GetSGMinMax rounds it to 0.05 and
        /// GetSGTMinMax rounds it to a whole number.
        /// </summary>
        public double Max;
        /// <summary>
        /// Axis floor. Only GetSGMinMax and GetSGTMinMax change the value passed in; GetMinMax
        /// stores it unchanged.
        /// </summary>
        public double Min;
        /// <summary>
        /// Tick spacing. In GetMinMax it is tied to the Max band, and in the other two methods it
        /// comes from the span Max minus Min.
        /// </summary>
        public double Step;
      
        #region Range setting



        /// <summary>
        /// Min is passed through unchanged. Max snaps to the next band strictly above maxValue, and
        /// the step comes from the same band.
        /// </summary>
        internal static MinMaxValueOld GetMinMax(double minvalue, double maxValue)
        {
            // A new struct starts with all fields at zero, and every path below assigns Max, Min
            // and Step before returning.
            MinMaxValueOld v = new MinMaxValueOld();

            // Min is not checked against the computed Max, so a minimum above the chosen top is
            // returned as given.
            v.Min = minvalue;


            // Every value below 0.1, including negatives, maps to 0.1.
            if (maxValue < 0.1)
            {
                // The comparisons are strict, so a value exactly on a band edge moves up a band;
                // for example, maxValue 0.1 fails this test and gets Max 0.2 with Step 0.05.
                v.Max = 0.1;
                v.Step = 0.02;
            }
            else if (maxValue < 0.2)
            {
                v.Max = 0.2;
                v.Step = 0.05;
            }
            else if (maxValue < 0.3)
            {
                v.Max = 0.3;
                v.Step = 0.05;
            }
            else if (maxValue < 0.40)
            {
                v.Max = 0.4;
                v.Step = 0.08;
            }
            else if (maxValue < 0.5)
            {
                v.Max = 0.5;
                v.Step = 0.1;
            }
            else if (maxValue < 0.6)
            {
                v.Max = 0.6;
                v.Step = 0.1;
            }
            else if (maxValue < 0.7)
            {
                v.Max = 0.7;
                v.Step = 0.1;
            }
            else if (maxValue < 0.8)
            {
                v.Max = 0.8;
                v.Step = 0.15;
            }
            else if (maxValue < 0.9)
            {
                v.Max = 0.9;
                v.Step = 0.15;
            }
            else if (maxValue < 1.0)
            {
                v.Max = 1;
                v.Step = 0.2;
            }
            else if (maxValue < 1.1)
            {
                v.Max = 1.1;
                v.Step = 0.2;
            }
            else if (maxValue < 1.20)
            {
                v.Max = 1.2;
                v.Step = 0.2;
            }
            else if (maxValue < 1.3)
            {
                v.Max = 1.3;
                v.Step = 0.20;
            }
            else if (maxValue < 1.40)
            {
                v.Max = 1.4;
                v.Step = 0.2;
            }
            else if (maxValue < 1.5)
            {
                v.Max = 1.5;
                v.Step = 0.3;
            }
            else if (maxValue < 1.6)
            {
                v.Max = 1.6;
                v.Step = 0.3;
            }
            else if (maxValue < 1.7)
            {
                v.Max = 1.7;
                v.Step = 0.3;
            }
            else if (maxValue < 1.8)
            {
                v.Max = 1.8;
                v.Step = 0.3;
            }
            else if (maxValue < 1.9)
            {
                v.Max = 1.9;
                v.Step = 0.3;
            }
            else if (maxValue < 2.0)
            {
                v.Max = 2;
                v.Step = 0.50;
            }
            else if (maxValue < 2.5)
            {
                v.Max = 2.5;
                v.Step = 0.5;
            }
            else if (maxValue < 3.0)
            {
                v.Max = 3;
                v.Step = 0.5;
            }
            else if (maxValue < 5.0)
            {
                // Example: a maximum of 4.2 fails every test up to 3.0 and lands here, giving a
                // top of 5 with ticks every 1.
                v.Max = 5;
                v.Step = 1;
            }
            else if (maxValue < 8.0)
            {
                v.Max = 8;
                v.Step = 1.5;
            }
            else if (maxValue < 10)
            {
                v.Max = 10;
                v.Step = 2;
            }
            else if (maxValue < 12)
            {
                v.Max = 12;
                v.Step = 2;
            }
            else if (maxValue < 14)
            {
                v.Max = 14;
                v.Step = 2.5;
            }
            else if (maxValue < 16)
            {
                v.Max = 16;
                v.Step = 3;
            }
            else if (maxValue < 18)
            {
                v.Max = 18;
                v.Step = 3;
            }
            else if (maxValue < 20)
            {
                // Example: 19.9 gives a top of 20 with a step of 4, so the axis shows five
                // intervals from a zero floor.
                v.Max = 20;
                v.Step = 4;
            }
            else if (maxValue < 30)
            {
                v.Max = 30;
                v.Step = 5;
            }
            else if (maxValue < 40)
            {
                v.Max = 40;
                v.Step = 5;
            }
            else if (maxValue < 50)
            {
                v.Max = 50;
                v.Step = 10;
            }
            else if (maxValue < 60)
            {
                v.Max = 60;
                v.Step = 10;
            }
            else if (maxValue < 70)
            {
                v.Max = 70;
                v.Step = 10;
            }
            else if (maxValue < 80)
            {
                v.Max = 80;
                v.Step = 20;
            }
            else if (maxValue < 90)
            {
                v.Max = 90;
                v.Step = 20;
            }
            else if (maxValue < 100)
            {
                v.Max = 100;
                v.Step = 20;
            }
            else if (maxValue < 110)
            {
                v.Max = 110;
                v.Step = 20;
            }
            else if (maxValue < 120)
            {
                v.Max = 120;
                v.Step = 20;
            }
            else if (maxValue < 130)
            {
                v.Max = 130;
                v.Step = 20;
            }
            else if (maxValue < 140)
            {
                v.Max = 140;
                v.Step = 20;
            }
            else if (maxValue < 150)
            {
                v.Max = 150;
                v.Step = 30;
            }
            else if (maxValue < 160)
            {
                v.Max = 160;
                v.Step = 30;
            }
            else if (maxValue < 170)
            {
                v.Max = 170;
                v.Step = 30;
            }
            else if (maxValue < 180)
            {
                v.Max = 180;
                v.Step = 30;
            }
            else if (maxValue < 190)
            {
                v.Max = 190;
                v.Step = 40;
            }
            else if (maxValue < 200)
            {
                v.Max = 200;
                v.Step = 40;
            }
            else if (maxValue < 250)
            {
                v.Max = 250;
                v.Step = 50;
            }
            else if (maxValue < 300)
            {
                v.Max = 300;
                v.Step = 50;
            }
            else if (maxValue < 350)
            {
                v.Max = 350;
                v.Step = 50;
            }
            else
            {
                // Capped: anything at or above 350 gets an axis top of 400, even if the reading is
                // higher.
                v.Max = 400;
                // NaN also ends up in this branch, because every comparison with NaN is false.
                v.Step = 50;
            }


            // The struct is returned by value, so the caller holds its own copy.
            return v;
        }

        /// <summary>
        /// The axis top is 1 when maxValue is at most 1; above that it is the 0.05 band that covers
        /// maxValue, for example 1.241 gives 1.25.
        /// </summary>
        internal static MinMaxValueOld GetSGMinMax(double minValue, double maxValue)
        {
            MinMaxValueOld v = new MinMaxValueOld();
            // The 1e-9 nudge stops a product that floating point puts just above a whole number
            // from being lifted a full extra band. For example, 1.3 times 20 gives 26, which
            // yields 1.3. A NaN maximum fails the greater-than test and gives a top of 1.
            v.Max = maxValue > 1 ? Math.Ceiling(maxValue * 20 - 1e-9) / 20 : 1;

            // Min at or above 1 falls back to a zero floor. Otherwise the floor is one 0.05 band
            // below Min, for example 0.87 gives 0.8.
            if (minValue >= 1)
            {
                v.Min = 0;
            }
            else if (minValue > 0.95)
            {
                // These tests are strict as well, so a value on a band edge drops a full band
                // further: exactly 0.95 gives 0.85, not 0.9.
                v.Min = 0.90;
            }
            else if (minValue > 0.9)
            {
                v.Min = 0.85;
            }
            else if (minValue > 0.85)
            {
                v.Min = 0.8;
            }
            else if (minValue > 0.8)
            {
                v.Min = 0.75;
            }
            else if (minValue > 0.75)
            {
                v.Min = 0.7;
            }
            else if (minValue > 0.7)
            {
                v.Min = 0.65;
            }
            else if (minValue > 0.65)
            {
                v.Min = 0.6;
            }
            else if (minValue > 0.6)
            {
                v.Min = 0.55;
            }
            else if (minValue > 0.55)
            {
                v.Min = 0.5;
            }
            else if (minValue > 0.5)
            {
                v.Min = 0.45;
            }
            else if (minValue > 0.45)
            {
                v.Min = 0.40;
            }
            else if (minValue > 0.40)
            {
                v.Min = 0.35;
            }
            else if (minValue > 0.35)
            {
                v.Min = 0.3;
            }
            else if (minValue > 0.3)
            {
                v.Min = 0.25;
            }
            else if (minValue > 0.25)
            {
                v.Min = 0.20;
            }
            else if (minValue > 0.20)
            {
                v.Min = 0.15;
            }
            else if (minValue > 0.15)
            {
                v.Min = 0.1;
            }
            else if (minValue >= 0)
            {
                // Minimums from 0 up to 0.15 all get a zero floor.
                v.Min = 0;
            }
            else
            {
                // A negative minimum is kept unrounded, so the axis reaches below zero to the
                // exact reading. A NaN minimum also lands here and is stored as NaN.
                v.Min = minValue;
            }
            // For example, a top of 1 and a floor of 0.8 give a span of about 0.2, which gets a
            // step of 0.04.
            double sum = v.Max - v.Min;

            // This starting value is always replaced by one of the branches below.
            double Step = 0.1;
            if (sum <= 0.15)
            {
                // Example: a top of 1 and a floor of 0.9 give a span of 0.1, which gets ticks
                // every 0.02.
                Step = 0.02;
            }
            else if (sum <= 0.3)
            {
                Step = 0.04;
            }
            else if (sum <= 0.4)
            {
                Step = 0.05;
            }
            else if (sum <= 0.6)
            {
                Step = 0.1;
            }
            else if (sum <= 0.8)
            {
                Step = 0.15;
            }
            else
            {

                // Example: a maximum of 1.241 gives a top of 1.25, and a minimum of 1 gives a
                // floor of 0, so the span is 1.25 and the step is 0.2. A NaN span also falls
                // through to here.
                Step = 0.2;
            }
            // The step is stored only after Min and Max are final, because it depends on their
            // difference.
            v.Step = Step;
            return v;
        }

        /// <summary>
        /// Builds a scale whose floor is zero or the negative minimum and whose top has headroom
        /// added. The step then follows from the resulting span. Example: minimum 12 and maximum
        /// 37.5 give a floor of 0, a top of 48, a span of 48 and a step of 10. With banker's
        /// rounding, a maximum of 36.5 gives 46.5, which rounds to 46.
        /// </summary>
        internal static MinMaxValueOld GetSGTMinMax(double minvalue, double maxValue)
        {
            MinMaxValueOld v = new MinMaxValueOld();

            // Any positive minimum becomes a floor of 0, and a negative one is kept as-is.
            v.Min = minvalue > 0 ? 0 : minvalue;
            // Ten units of headroom, rounded to a whole number with banker's rounding. For
            // example, 37.5 plus 10 gives 47.5, which rounds to 48.
            v.Max = Math.Round(maxValue + 10, 0);

            // Example: a minimum of -5 and a maximum of 3 give a top of 13 and a span of 18, which
            // gets a step of 4.
            double sum = v.Max - v.Min;

            // Spans above 75 get 20 and there is no 100-or-more override, unlike SetSgtempRange,
            // which gives 10 for spans of 100 or more.
            double Step = 10;
            // Each band includes its upper edge, so a span of exactly 25 gets 5 while 25.5 gets
            // 10.
            if (sum <= 1)
            {
                Step = 0.2;
            }
            else if (sum <= 2)
            {
                Step = 0.4;
            }
            else if (sum <= 5)
            {
                Step = 1;
            }
            else if (sum <= 10)
            {
                Step = 2;
            }
            else if (sum <= 15)
            {
                Step = 3;
            }
            else if (sum <= 20)
            {
                Step = 4;
            }
            else if (sum <= 25)
            {
                Step = 5;
            }
            else if (sum <= 75)
            {
                Step = 10;
            }
            else
            {

                // Example: a floor of 0 and a maximum of 100 give a top of 110, a span of 110 and
                // a step of 20.
                Step = 20;
            }
            v.Step = Step;
            // Because Max comes from rounding, the span here is a whole number whenever the floor
            // is 0.
            return v;
        }
        #endregion
    }
}
