// Stand-in for Firebase Analytics: Parameter (an event parameter, string or number), written for this project.
using System.Globalization;

namespace Firebase.Analytics
{
    public class Parameter
    {
        readonly string _name;
        readonly string _value;

        public Parameter(string parameterName, string parameterValue)
        {
            _name = parameterName;
            _value = parameterValue;
        }

        public Parameter(string parameterName, double parameterValue)
        {
            _name = parameterName;
            _value = parameterValue.ToString("0.######", CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return _name + "=" + _value;
        }
    }
}
