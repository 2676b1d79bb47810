/*
 * Prints the scanner library's product name and file version, then runs the resolution types and a
 * scan. ResolutionAngular shows its setter rejecting an out-of-range interval.
 * ResolutionPresetAngular takes its range from PresetTable for each preset. StandInScanner then
 * feeds three points through its data, progress and state events. Main waits in EndStartScan
 * before printing the final state.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Brimeto.Ssi.DriverCommon.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Utilities.Point;
using Stubs;

namespace Example
{
    /// <summary>
    /// Shows the resolutions and a scan run on the stand-in scanner.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// For each preset, the first element is the minimum interval and the second is the
        /// maximum, which a new resolution starts at. Only Low and High are keys, so only those two
        /// are passed as available presets.
        /// </summary>
        private static readonly Dictionary<PresetType, SphericalAngles[]> PresetTable = new Dictionary<PresetType, SphericalAngles[]>
        {
            { PresetType.Low, new[] { new SphericalAngles(0.01, 0.01), new SphericalAngles(0.1, 0.1) } },
            { PresetType.High, new[] { new SphericalAngles(0.0001, 0.0001), new SphericalAngles(0.001, 0.001) } }
        };

        /// <summary>
        /// Runs the example.
        /// </summary>
        public static void Main()
        {
            Assembly library = typeof(SsiScannerBase).Assembly;
            Console.WriteLine("{0} {1}", library.GetCustomAttribute<AssemblyProductAttribute>().Product,
                library.GetCustomAttribute<AssemblyFileVersionAttribute>().Version);

            // The range is 0.001 to 0.01 rad. A new instance starts at the maximum, 0.01, before
            // 0.005 replaces it.
            var angular = new ResolutionAngular(new SphericalAngles(0.001, 0.001), new SphericalAngles(0.01, 0.01));
            angular.IntervalInRadian = new SphericalAngles(0.005, 0.005);
            Console.WriteLine("Angular interval: {0} rad", angular.IntervalInRadian.HorizontalAngle);
            try
            {
                // 0.02 is above the 0.01 maximum, so the setter throws and the interval stays at
                // 0.005.
                angular.IntervalInRadian = new SphericalAngles(0.02, 0.02);
            }
            catch (ArgumentOutOfRangeException e)
            {
                Console.WriteLine("Out of range: {0}", e.Message);
            }

            // Low's range is 0.01 to 0.1, so the first line prints an interval of 0.1.
            var preset = new ResolutionPresetAngular(PresetType.Low, PresetTable.Keys, p => PresetTable[p]);
            Console.WriteLine("Preset {0}: interval {1} rad", preset.PresetType, preset.IntervalInRadian.HorizontalAngle);
            // Switching to High loads the range 0.0001 to 0.001. The interval resets to that
            // maximum, so this prints 0.001.
            preset.PresetType = PresetType.High;
            Console.WriteLine("Preset {0}: interval {1} rad", preset.PresetType, preset.IntervalInRadian.HorizontalAngle);

            var scanner = new StandInScanner(new I3DPoint[] { new StandInPoint(1, 0, 0), new StandInPoint(0, 1, 0), new StandInPoint(0, 0, 1) });
            scanner.ScanStateChanged += (sender, e) => Console.WriteLine("State: {0}", e.ScanState);
            scanner.ScanData += (sender, e) =>
            {
                foreach (I3DPoint point in e.PointSet)
                {
                    // The data event's sender is the scanner's sensor rather than the scanner, so
                    // this prints StandInSensor.
                    Console.WriteLine("Point ({0}, {1}, {2}) from {3}", point.X, point.Y, point.Z, sender.GetType().Name);
                }
            };
            // With three points the percentages come out as 33.3, 66.7 and 100.0.
            scanner.ScanProgress += (sender, e) => Console.WriteLine("Progress: {0:F1}% ({1} scanned, {2} remaining of {3})", e.Percentage,
                e.ScanEstimate.PointsNumberScanned, e.ScanEstimate.PointsNumberRemaining, e.ScanEstimate.PointsNumberPredicted);
            scanner.EndStartScan(scanner.BeginStartScan(scanner.CreateScanParameter(), null));
            Console.WriteLine("Scan ended: {0}", scanner.ScanningState);
        }
    }
}
