// Stand-in for the PLC link. The real one reaches the machine's PLC over OPC UA (IEC 62541);
// this one has no network and no values of its own: it keeps in memory, by name, every variable
// written to it and reads them back, so that the program's code runs without the device.
using System;
using System.Collections.Generic;

namespace EMCommunication
{
    public static class ComTaskManager
    {
        public static PLC62541ConnectionClient PLC62541ConnectionClient = new PLC62541ConnectionClient();
    }

    public class PLC62541ConnectionClient
    {
        private readonly Dictionary<string, object> variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public void WritePlcResource0Variable<T>(T value, string name)
        {
            variables[name] = value;
        }

        public void WritePlcPinVariable<T>(T value, string name)
        {
            variables[name] = value;
        }

        /// <summary>
        /// Returns count values of the variable, zeros where nothing was written.
        /// </summary>
        public double[] ReadDoubleArray(string name, int count)
        {
            double[] values = new double[count];
            object value;
            double[] written = variables.TryGetValue(name, out value) ? value as double[] : null;
            if (written != null)
            {
                Array.Copy(written, values, Math.Min(count, written.Length));
            }
            return values;
        }
    }
}
