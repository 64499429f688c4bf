/*
 * Parses a horizontal and a vertical angle from the command line, builds a turn-to parameter for
 * each from a simulated servo, and runs the two turns in order through the servo's Begin/End pair.
 * It prints each turn-to state change and then the angles reached, or a message if an angle is
 * refused with ArgumentOutOfRangeException.
 */
using System;
using System.Globalization;
using Brimeto.Ssi.Interfaces.Servo;

namespace Brimeto.Ssi.DriverCommon.Example
{
    /// <summary>
    ///     Turns a simulated instrument to the horizontal and vertical angle (degrees) given on the command line.
    /// </summary>
    public static class Program
    {
        /// <summary>Runs the example: dotnet run --project example -- [horizontal] [vertical]</summary>
        public static void Main(string[] args)
        {
            // The invariant culture makes "12.5" parse the same on every machine; a non-numeric
            // argument throws FormatException here, outside the try.
            var horizontal = args.Length > 0 ? double.Parse(args[0], CultureInfo.InvariantCulture) : 45.0;
            var vertical = args.Length > 1 ? double.Parse(args[1], CultureInfo.InvariantCulture) : 90.0;

            var servo = new SimulatedServo();
            servo.TurnToStateChanged += (sender, e) => Console.WriteLine("Turn to state: " + e.TurnToState);

            try
            {
                // The casts rely on the servo returning the interface that matches the requested
                // type.
                var horizontalAngle = (ITurnToParameterHorizontalAngle)servo.CreateTurnToParameter(TurnToParameterType.HorizontalAngle);
                horizontalAngle.HorizontalAngle = horizontal;
                var verticalAngle = (ITurnToParameterVerticalAngle)servo.CreateTurnToParameter(TurnToParameterType.VerticalAngle);
                verticalAngle.VerticalAngle = vertical;

                // Nesting the calls ends the horizontal turn before the vertical one begins.
                servo.EndTurnTo(servo.BeginTurnTo(horizontalAngle, null));
                servo.EndTurnTo(servo.BeginTurnTo(verticalAngle, null));
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Reached: horizontal {0} deg, vertical {1} deg",
                    servo.HorizontalAngle, servo.VerticalAngle));
            }
            catch (ArgumentOutOfRangeException e)
            {
                // Only ArgumentOutOfRangeException is caught; other exceptions end the program.
                Console.WriteLine("Refused: " + e.Message);
            }
        }
    }
}
