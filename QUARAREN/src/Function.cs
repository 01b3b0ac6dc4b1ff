using System;
using System.Collections.Generic;
using QUARAREN.IO;

namespace QUARAREN
{
    /// <summary>
    /// A very simple function structure which supports simple single-variable
    /// functions of the pattern: y=f(x)=factor*x^exponent
    /// Currently the exponent can't be negative!
    /// </summary>
    public struct SimpleSingleFunction
    {
        public struct FunctionElement
        {
            public float Factor;
            public float Exponent;
        }

        public List<FunctionElement> Elements;

        public SimpleSingleFunction(List<FunctionElement> elements)
        {
            this.Elements = elements;
        }

        public float GetYValue(float xValue)
        {
            float yValue = 0;

            if (this.Elements != null)
            {
                foreach (FunctionElement element in this.Elements)
                {
                    // An exponent of 0 is the constant x^0 = 1. The element {2, 0} adds 2.
                    if (element.Exponent != 0)
                    {
                        yValue += element.Factor * Pow(xValue, element.Exponent);
                    }
                    else
                    {
                        yValue += element.Factor;
                    }
                }
            }

            return yValue;
        }

        private float Pow(float base_, float exponent)
        {
            float rtn = 1;

            // Multiplies once per whole step of the exponent, then by the power of its fraction.
            // Exponent 2.5 loops 2 times and gives x^2 * x^0.5.
            for (int i = 1; i <= exponent; i++)
            {
                rtn *= base_;
            }

            return rtn * (float)Math.Pow(base_, exponent % 1);
        }
        #region Overrides

        public override string ToString()
        {
            string result = base.ToString() + ": \"";
            bool hadSumOP = false;

            // A null Elements gives an empty function, as in GetYValue.
            foreach (FunctionElement element in this.Elements ?? new List<FunctionElement>())
            {
                if (hadSumOP)
                {
                    result += " + ";
                }
                else
                {
                    hadSumOP = true;
                }

                result += element.Factor.ToString() + "X^" + element.Exponent.ToString();
            }

            return result + "\"";
        }
        #endregion
    }

    /// <summary>
    /// A very simple function structure which supports simple single-variable
    /// functions of the pattern: y=f(x)=factor*x^exponent
    /// Supports negative exponents
    /// </summary>
    public struct SimpleDoubleFunction
    {
        public struct FunctionElement
        {
            public double Factor;
            public double Exponent;
        }

        public List<FunctionElement> Elements;

        public SimpleDoubleFunction(List<FunctionElement> elements)
        {
            this.Elements = elements;
        }

        public double GetYValue(double xValue)
        {
            double yValue = 0;

            if (this.Elements != null)
            {
                foreach (FunctionElement element in this.Elements)
                {
                    if (element.Exponent != 0)
                    {
                        // Math.Pow accepts negative and fractional exponents. A negative exponent
                        // at x=0 gives infinity, and a fractional one on negative x gives NaN.
                        yValue += element.Factor * Math.Pow(xValue, element.Exponent);
                    }
                    else
                    {
                        // As in the float version, an exponent of 0 contributes the constant
                        // factor.
                        yValue += element.Factor;
                    }
                }
            }

            return yValue;
        }
        #region Overrides

        public override string ToString()
        {
            string result = base.ToString() + ": \"";
            bool hadSumOP = false;

            foreach (FunctionElement element in this.Elements ?? new List<FunctionElement>())
            {
                if (hadSumOP)
                {
                    result += " + ";
                }
                else
                {
                    hadSumOP = true;
                }

                result += element.Factor.ToString() + "X^" + element.Exponent.ToString();
            }

            return result + "\"";
        }
        #endregion
    }
}
