/*
 * Builds, opens and writes to a serial port that sends text commands. A caller gets port names
 * from GetAvailablePorts and builds an unopened port with SetAppropriateProperties. That method
 * sets 9600 baud, 8 data bits, no parity, one stop bit and no handshake. The caller then passes
 * the port and a command to OpenPort, which opens the port if needed and writes the command plus a
 * newline. Each Set* helper turns the value it is given into text and parses it back. Every method
 * catches an exception only to throw it again to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace LORMEREL
{
    public static class SerialPortManager
    {
       /// <summary>
       /// Returns the same SerialPort instance it received, left open for later calls, and the
       /// caller must close it. A null port or null command throws before anything is written.
       /// </summary>
       public static SerialPort OpenPort(SerialPort _pSerialPort, string commandText) 
       {
            try
            {
                // Open the port, so it can be used
                if (!_pSerialPort.IsOpen)
                    _pSerialPort.Open();
                // Backslash characters are removed before sending, so the text A\B goes out as AB.
                commandText = commandText.Replace("\\", "");
                WriteCommand(_pSerialPort, commandText);
                // Return the port instance
                return _pSerialPort;
            }
            catch (Exception es)
            {
                throw es;
            }

        }

       /// <summary>
       /// Opens the port itself if it is closed, so it does not rely on OpenPort having done so. A
       /// null or empty command sends nothing but still returns true. A non-empty command gets
       /// Environment.NewLine appended, which is CR LF on Windows.
       /// </summary>
       private static bool WriteCommand(SerialPort pSerialPort, string pCommandText)
       {
           try
           {
               // Open the port if it is closed
               if (!pSerialPort.IsOpen)
                   pSerialPort.Open();
               // Now write if commandText is not empty
               if (!String.IsNullOrEmpty(pCommandText))
                   pSerialPort.Write(pCommandText + Environment.NewLine);

               return true;

           }
           catch (Exception es)
           {
               throw es;


           }
       }


       /// <summary>
       /// Gets the list of available ports
       /// </summary>
       /// <returns>List of Com Names</returns>
       public static List<string> GetAvailablePorts()
       {
           try
           {
               // Copies the names into a new list. With no ports present, the result is an empty
               // list rather than null.
               List<string> devicesList = new List<string>();
               //GetPortNames method returns an array of strings 
               //containing the port names of the serial ports
               string[] devicesArray = SerialPort.GetPortNames();
               foreach (string element in devicesArray)
               {
                   devicesList.Add(element);
               }              

               return devicesList;
           }
           catch (Exception es)
           {
               throw es;


           }

       }


       /// <summary>
       /// SetAppropriateProperties
       /// </summary>
       /// <param name="pSeriaPortCOM">contient le port COM en cours d'utilisation</param>
       /// <returns></returns>
       public static SerialPort SetAppropriateProperties(string pSeriaPortCOM)
       {
           try
           {
               // The port is only configured here and is not opened. ReadTimeout 60000 ms is one
               // minute and WriteTimeout 10000 ms is ten seconds, so a stalled write throws a
               // TimeoutException after ten seconds.
               SerialPort objSerialPort = new SerialPort
               {
                   PortName = SetPortName(pSeriaPortCOM),
                   BaudRate = SetPortBaudRate(9600),

                   // Default Parity values for keypad, modem, and temp
                   Parity = SetPortParity(Parity.None),

                   // Default DataBits values for keypad, modem, and temp
                   DataBits = SetPortDataBits(8),

                   // Default StopBits values for keypad, modem, and temp
                   StopBits = SetPortStopBits(1),

                   // Default Handshake values for keypad, modem, and temp
                   Handshake = SetPortHandshake(Handshake.None),
                   // Set the read/write and write timeouts
                   ReadTimeout = 60000,
                   WriteTimeout = 10000
               };

               return objSerialPort;
           }
           catch (Exception es)
           {
               throw es;


           }

       }


       /// <summary>
       /// portName starts empty, so the given name is returned unchanged, even when that name is
       /// empty or null.
       /// </summary>
       public static string SetPortName(string defaultPortName)
       {
           string portName = String.Empty;
           if (String.IsNullOrEmpty(portName))
           {
               portName = defaultPortName;
           }

           return portName;
       }

       /// <summary>
       /// For example, 9600 becomes the text 9600 and int.Parse turns it back into 9600.
       /// </summary>
       public static int SetPortBaudRate(int defaultPortBaudRate)
       {
           String baudRate = String.Empty;

           if (String.IsNullOrEmpty(baudRate))
           {
               baudRate = defaultPortBaudRate.ToString();
           }
           return (int.Parse(baudRate));
       }

       /// <summary>
       /// Parity.None becomes the text None, which Enum.Parse maps back to the same member.
       /// </summary>
       public static Parity SetPortParity(Parity defaultPortParity)
       {
           string parity = String.Empty;
           if (String.IsNullOrEmpty(parity))
           {
               parity = defaultPortParity.ToString();
           }

           return (Parity)Enum.Parse(typeof(Parity), parity);
       }

       public static int SetPortDataBits(int defaultPortDataBits)
       {
           string dataBits = String.Empty;
           if (String.IsNullOrEmpty(dataBits))
           {
               dataBits = defaultPortDataBits.ToString();
           }

           return int.Parse(dataBits);
       }

       /// <summary>
       /// The integer reaches the enum by its numeric text, so 1 becomes "1" and parses to
       /// StopBits.One. A 0 would parse to StopBits.None, which SerialPort refuses when assigned.
       /// </summary>
       public static StopBits SetPortStopBits(int defaultPortStopBits)
       {
           string stopBits = String.Empty;
           if (String.IsNullOrEmpty(stopBits))
           {
               stopBits = defaultPortStopBits.ToString();
           }

           return (StopBits)Enum.Parse(typeof(StopBits), stopBits);
       }

       public static Handshake SetPortHandshake(Handshake defaultPortHandshake)
       {
           string handshake = String.Empty;
           if (String.IsNullOrEmpty(handshake))
           {
               handshake = defaultPortHandshake.ToString();
           }

           return (Handshake)Enum.Parse(typeof(Handshake), handshake);
       }
    }
}
