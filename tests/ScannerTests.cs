/*
 * Drives StandInScanner through full, stopped, suspended and asynchronous scans and records what
 * its events deliver. The constructor subscribes handlers that collect points, progress arguments
 * and states into lists. The data handler checks that points come from the sensor in XYZ format,
 * and the state handler checks that the scanner is the sender. Each test compares those lists with
 * the order Measure's loop should produce, including calls to StopScan and SuspendScan made from
 * inside handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimeto.Ssi.DriverCommon.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Scanner.Points;
using Brimeto.Ssi.Interfaces.Utilities.Point;
using Stubs;
using Xunit;

namespace Brimeto.Ssi.Tests
{
    public class ScannerTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so these lists start empty every
        /// time.
        /// </summary>
        private readonly I3DPoint[] _points = { new StandInPoint(1, 2, 3), new StandInPoint(4, 5, 6), new StandInPoint(7, 8, 9) };
        private readonly List<I3DPoint> _received = new List<I3DPoint>();
        private readonly List<ScanState> _states = new List<ScanState>();
        private readonly List<ScanProgressEventArgs> _progress = new List<ScanProgressEventArgs>();
        private readonly StandInScanner _scanner;

        public ScannerTests()
        {
            _scanner = new StandInScanner(_points);
            _scanner.ScanData += OnData;
            _scanner.ScanProgress += (sender, e) => _progress.Add(e);
            _scanner.ScanStateChanged += (sender, e) =>
            {
                Assert.Same(_scanner, sender);
                _states.Add(e.ScanState);
            };
        }

        private void OnData(object sender, ScanDataEventArgs e)
        {
            Assert.IsType<StandInSensor>(sender);
            Assert.Equal(PointFormatType.XYZ, e.Format);
            _received.AddRange(e.PointSet);
        }

        [Fact]
        public void ScanRaisesEveryPointProgressAndStateOnce()
        {
            _scanner.StartScan(_scanner.CreateScanParameter());

            Assert.Equal(_points, _received);
            Assert.Equal(new[] { ScanState.Scanning, ScanState.ScanComplete }, _states);
            // Measure reports after each point: 100*1/3, 100*2/3, then 100*3/3.
            Assert.Equal(new[] { 100.0 / 3, 200.0 / 3, 100.0 }, _progress.Select(p => p.Percentage));
            Assert.Equal(new[] { 1, 2, 3 }, _progress.Select(p => p.ScanEstimate.PointsNumberScanned));
            Assert.Equal(new[] { 2, 1, 0 }, _progress.Select(p => p.ScanEstimate.PointsNumberRemaining));
            Assert.All(_progress, p => Assert.Equal(3, p.ScanEstimate.PointsNumberPredicted));

            // Raised after the scan has completed, neither event is expected to reach the
            // handlers, so the counts stay at 3.
            _scanner.FireScanDataEvent(new[] { _points[0] }, PointFormatType.XYZ);
            _scanner.FireScanStatusUpdateEvent(new ScanEstimate(), 50.0);
            Assert.Equal(3, _received.Count);
            Assert.Equal(3, _progress.Count);

            _scanner.ScanData -= OnData;
            // StartScan sets IdleForNewScan, which now differs from ScanComplete and is recorded.
            // The first run records no such change, consistent with the scanner starting idle.
            _scanner.StartScan(_scanner.CreateScanParameter());
            Assert.Equal(3, _received.Count);
            Assert.Equal(new[] { ScanState.Scanning, ScanState.ScanComplete, ScanState.IdleForNewScan, ScanState.Scanning, ScanState.ScanComplete }, _states);
            Assert.Equal(InterfaceTypeScanner.Scanner, _scanner.InterfaceType);
        }

        [Fact]
        public void StopFromADataHandlerEndsStopped()
        {
            // StopScan runs inside the first data event and sets Stopping. Measure's loop then
            // sees a state other than idle or scanning and ends after one point. The expected
            // final state is Stopped rather than ScanComplete.
            _scanner.ScanData += (sender, e) => _scanner.StopScan();
            _scanner.StartScan(_scanner.CreateScanParameter());

            Assert.Equal(new[] { _points[0] }, _received);
            Assert.Equal(new[] { ScanState.Scanning, ScanState.Stopping, ScanState.Stopped }, _states);
        }

        [Fact]
        public void SuspendFromAProgressHandlerThenResume()
        {
            bool suspended = false;
            // This handler runs on the first progress event. SuspendScan sets Suspended, so
            // Measure's loop exits with one point received.
            _scanner.ScanProgress += (sender, e) =>
            {
                if (!suspended)
                {
                    suspended = true;
                    _scanner.SuspendScan();
                }
            };
            _scanner.StartScan(_scanner.CreateScanParameter());
            Assert.Equal(ScanState.Suspended, _scanner.ScanningState);
            Assert.Single(_received);

            // ResumeScan first reports progress with LatestScanEstimate, which fires the handler
            // again, but suspended is already true. Measure then carries on from the second point,
            // and Scanning is expected again after Suspended.
            _scanner.ResumeScan();
            Assert.Equal(_points, _received);
            Assert.Equal(new[] { ScanState.Scanning, ScanState.Suspended, ScanState.Scanning, ScanState.ScanComplete }, _states);
        }

        [Fact]
        public void AsyncScanCallsBackWithStateAndRethrowsHandlerExceptions()
        {
            var called = new ManualResetEventSlim();
            object callbackState = null;
            // The callback receives the IAsyncResult, whose AsyncState is the "state" argument
            // passed last.
            IAsyncResult result = _scanner.BeginStartScan(_scanner.CreateScanParameter(), ar =>
            {
                callbackState = ar.AsyncState;
                called.Set();
            }, "state");
            _scanner.EndStartScan(result);
            Assert.Equal(ScanState.ScanComplete, _scanner.ScanningState);
            // The callback may run after EndStartScan returns, so the test waits for it with a
            // timeout.
            Assert.True(called.Wait(TimeSpan.FromSeconds(10)));
            Assert.Equal("state", callbackState);

            // This handler throws on the worker thread. EndStartScan is expected to rethrow that
            // exception type and message directly, not a wrapper.
            _scanner.ScanData += (sender, e) => throw new InvalidOperationException("device fault");
            result = _scanner.BeginStartScan(_scanner.CreateScanParameter(), null);
            var thrown = Assert.Throws<InvalidOperationException>(() => _scanner.EndStartScan(result));
            Assert.Equal("device fault", thrown.Message);
        }
    }
}
