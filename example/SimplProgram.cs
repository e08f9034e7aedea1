// Plays the SIMPL program on the control processor: creates the modules, sets their parameters,
// starts them, sets their inputs from typed lines "<instance> <SIGNAL> <value>" and prints each
// output change as "<instance> <SIGNAL> = <value>".
using System;
using System.Collections.Generic;
using System.Reflection;
using Crestron.Logos.SplusObjects;
using UserModule_BLUSTREAM_ACM200_RECEIVER;
using UserModule_BLUSTREAM_ACM200_TRANSMITTER;
using UserModule_ELNEZO;

public class SimplProgram
{
    /// <summary>
    /// Modules by instance name. Type finds its target here, so a second Start under the same name
    /// replaces the first for typed input, but the first module's outputs keep printing through the
    /// handlers Watch already attached.
    /// </summary>
    private readonly Dictionary<string, SplusObject> _modules = new Dictionary<string, SplusObject>();
    private readonly Action<string> _print;

    public SimplProgram(Action<string> print)
    {
        _print = print;
    }

    public static void Main(string[] args)
    {
        if (args.Length != 6)
        {
            Console.WriteLine("usage: Example <IP_ADDRESS> <POLLTIME> <receiver ids> <transmitter ids> <AUTOMATRIXMODE> <AUTOJOINMODE>");
            Console.WriteLine("       ids are comma separated, for example: Example 127.0.0.1 5 1,2 1,2 1 0");
            return;
        }
        var program = new SimplProgram(Console.WriteLine);
        program.Start(new UserModuleClass_ELNEZO("ACM200", "L1", CrestronStringEncoding.eEncodingASCII), "IP_ADDRESS", args[0], "POLLTIME", args[1]);
        // For "1,2" this starts RX1 with ID "1" and RX2 with ID "2", and both get the same
        // AUTOMATRIXMODE and AUTOJOINMODE from args[4] and args[5].
        foreach (var id in args[2].Split(','))
            program.Start(new UserModuleClass_BLUSTREAM_ACM200_RECEIVER("RX" + id, "L2", CrestronStringEncoding.eEncodingASCII), "ID", id, "AUTOMATRIXMODE", args[4], "AUTOJOINMODE", args[5]);
        foreach (var id in args[3].Split(','))
            program.Start(new UserModuleClass_BLUSTREAM_ACM200_TRANSMITTER("TX" + id, "L3", CrestronStringEncoding.eEncodingASCII), "ID", id);
        string line;
        // Runs until standard input ends, when ReadLine gives null.
        while ((line = Console.ReadLine()) != null)
            program.Type(line);
    }

    /// <summary>
    /// Starts a module under its instance name, with parameters given as name, value pairs.
    /// </summary>
    public void Start(SplusObject module, params string[] parameters)
    {
        // LogosSplusInitialize comes first because it fills m_ParameterList and the signal tables
        // that the lookups below read. Parameters are then set before LogosSimplSharpInitialize
        // and FunctionMain, and the module is registered before FunctionMain runs.
        module.LogosSplusInitialize();
        for (int i = 0; i < parameters.Length; i += 2)
        {
            // Number gives null for a name that is not a parameter, so .Value throws. An odd count
            // of arguments throws IndexOutOfRangeException at parameters[i + 1].
            object parameter = module.m_ParameterList[Number(module, parameters[i], "Parameter").Value];
            // A parameter that is not a StringParameter is cast to UShortParameter, and
            // ushort.Parse throws on text such as "abc" or "70000".
            if (parameter is StringParameter)
                ((StringParameter)parameter).Value = parameters[i + 1];
            else
                ((UShortParameter)parameter).Value = ushort.Parse(parameters[i + 1]);
        }
        module.LogosSimplSharpInitialize();
        // Each static non-public field is offered to Watch, which keeps only those whose names end
        // in an output suffix.
        foreach (var field in module.GetType().GetFields(BindingFlags.Static | BindingFlags.NonPublic))
            Watch(module, field);
        _modules[module.InstanceName] = module;
        module.FunctionMain(null);
    }

    /// <summary>
    /// Sets one input from a typed line; a serial value is the rest of the line.
    /// </summary>
    public void Type(string line)
    {
        // With a limit of 3 parts, "RX7 NAME$ Lounge TV" splits into "RX7", "NAME$" and "Lounge
        // TV", so a serial value keeps its spaces.
        var words = line.Split(new[] { ' ' }, 3);
        SplusObject module;
        if (!_modules.TryGetValue(words[0], out module))
        {
            _print("unknown instance: " + words[0]);
            return;
        }
        string signal = words.Length > 1 ? words[1] : "";
        string value = words.Length > 2 ? words[2] : "";
        // Analog and serial inputs share one numbering under "AnalogSerialInput". Which list holds
        // the number tells them apart.
        uint? digital = Number(module, signal, "DigitalInput");
        uint? analogSerial = Number(module, signal, "AnalogSerialInput");
        ushort number;
        if (digital == null && analogSerial == null)
            _print("unknown signal: " + words[0] + " " + signal);
        else if (analogSerial != null && module.m_StringInputList.ContainsKey(analogSerial.Value))
            module.m_StringInputList[analogSerial.Value].Value = value;
        else if (!ushort.TryParse(value, out number))
            _print("not a number: " + value);
        else if (digital != null)
            module.m_DigitalInputList[digital.Value].Value = number;
        else
            module.m_AnalogInputList[analogSerial.Value].UshortValue = number;
    }

    /// <summary>
    /// Maps a signal name to its number through a static field. "NAME$" with kind
    /// "AnalogSerialInput" looks for "NAME__DOLLAR____AnalogSerialInput__". The result is null when
    /// no such field exists, and the field must hold a boxed uint or the cast throws.
    /// </summary>
    private static uint? Number(SplusObject module, string signal, string kind)
    {
        var field = module.GetType().GetField(signal.Replace("$", "__DOLLAR__") + "__" + kind + "__", BindingFlags.Static | BindingFlags.NonPublic);
        return field == null ? (uint?)null : (uint)field.GetValue(null);
    }

    private void Watch(SplusObject module, FieldInfo field)
    {
        // Reverses the "$" mangling of Number, so "NAME__DOLLAR____AnalogSerialOutput__" becomes
        // "NAME$__AnalogSerialOutput__".
        string name = field.Name.Replace("__DOLLAR__", "$");
        OutputSignal output;
        if (name.EndsWith("__DigitalOutput__"))
            output = module.m_DigitalOutputList[(uint)field.GetValue(null)];
        else if (name.EndsWith("__AnalogSerialOutput__"))
        {
            uint number = (uint)field.GetValue(null);
            // An output number is looked up in the analog list first, then in the string list. The
            // string indexer throws when neither list holds the number.
            output = module.m_AnalogOutputList.ContainsKey(number) ? (OutputSignal)module.m_AnalogOutputList[number] : module.m_StringOutputList[number];
        }
        else
            return;
        // The signal is the text before the first "__", which gives "NAME$" from the example
        // above. A name that itself contains "__" would be cut short.
        string signal = name.Substring(0, name.IndexOf("__"));
        output.Changed += value => _print(module.InstanceName + " " + signal + " = " + value);
    }
}
