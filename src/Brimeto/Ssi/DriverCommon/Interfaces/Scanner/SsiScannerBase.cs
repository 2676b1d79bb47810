/*
 * Defines an abstract scanner that leaves starting, stopping, suspending, resuming and parameter
 * creation to subclasses, while it owns the scan state, the three event lists and the helpers
 * subclasses call to raise events. Subclasses report point batches through FireScanDataEvent and
 * progress through FireScanStatusUpdateEvent; both can move the state to Scanning before raising
 * their event, and FireScanComplete ends a scan. Every real change of ScanningState raises
 * ScanStateChanged synchronously on the thread that set it, with the scanner as sender. Data and
 * progress events instead pass the sensor given to the constructor as sender. The Begin/End pairs
 * expose the four abstract operations in the Begin/End asynchronous pattern through AsyncHelper.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Brimeto.Ssi.Interfaces.Scanner;
using Brimeto.Ssi.Interfaces.Scanner.Points;
using Brimeto.Ssi.Interfaces.Utilities.Point;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Scanner
{
    public abstract class SsiScannerBase : ISsiScanner
    {
        #region Private Members
        /// <summary>
        /// Used as the sender of data and progress events; the constructor does not check it for
        /// null.
        /// </summary>
        private readonly SensorBase _sensor;
        private ScanState _scanState;
        /// <summary>
        /// Set only in FireScanStatusUpdateEvent, and only when a progress handler is subscribed
        /// and the scan is not complete; it may be set to null.
        /// </summary>
        protected IScanEstimate LatestScanEstimate = null;
        #endregion

        #region event handling

        /// <summary>
        /// Backing delegate lists, null while nothing is subscribed; the accessors below replace
        /// them without locks.
        /// </summary>
        private EventHandler<ScanDataEventArgs> _scanDataEvent;
        private EventHandler<ScanProgressEventArgs> _scanProgressEvent;
        private EventHandler<ScanStateChangeEventArgs> _scanStateChangedEvent;
        #endregion

        protected SsiScannerBase(SensorBase sensor)
        {
            _sensor = sensor;
        }

        #region ISsiCommon implementation

        public abstract void StartScan(IScanParameter scanParameter);
        public abstract void StopScan();
        public abstract void SuspendScan();
        public abstract void ResumeScan();
        public abstract IScanParameter CreateScanParameter(); 
        
        #endregion

        #region ISsiScanner implementation

        /// <summary>
        /// This event occurs when data point arrives.
        /// </summary>
        public virtual event EventHandler<ScanDataEventArgs> ScanData
        {
            // Compare-and-swap retry: combine the handler with the list read into orig, and
            // publish the result only if no other thread replaced the field in between; otherwise
            // read again and retry, so no concurrent subscription is lost.
            add
            {
                EventHandler<ScanDataEventArgs> handler;
                EventHandler<ScanDataEventArgs> orig;
                do
                {
                    orig = _scanDataEvent;
                    handler = (EventHandler<ScanDataEventArgs>)Delegate.Combine(orig, value);
                } while (Interlocked.CompareExchange(ref _scanDataEvent, handler, orig) != orig);
            }
            
            // Same retry loop as add; Delegate.Remove drops the last matching entry, leaves the
            // list unchanged when the handler is absent, and yields null when the last handler is
            // removed.
            remove
            {
                EventHandler<ScanDataEventArgs> handler;
                EventHandler<ScanDataEventArgs> orig;
                do
                {
                    orig = _scanDataEvent;
                    handler = (EventHandler<ScanDataEventArgs>)Delegate.Remove(orig, value);
                } while (Interlocked.CompareExchange(ref _scanDataEvent, handler, orig) != orig);
            }
        }

        /// <summary>
        /// This event occurs for any change in the scan progress.
        /// </summary>
        public virtual event EventHandler<ScanProgressEventArgs> ScanProgress
        {
            // Same lock-free combine loop as ScanData, on the progress list.
            add
            {
                EventHandler<ScanProgressEventArgs> handler;
                EventHandler<ScanProgressEventArgs> orig;
                do
                {
                    orig = _scanProgressEvent;
                    handler = (EventHandler<ScanProgressEventArgs>)Delegate.Combine(orig, value);
                } while (Interlocked.CompareExchange(ref _scanProgressEvent, handler, orig) != orig);
            }
            
            // Same lock-free remove loop as ScanData, on the progress list.
            remove
            {
                EventHandler<ScanProgressEventArgs> handler;
                EventHandler<ScanProgressEventArgs> orig;
                do
                {
                    orig = _scanProgressEvent;
                    handler = (EventHandler<ScanProgressEventArgs>)Delegate.Remove(orig, value);
                } while (Interlocked.CompareExchange(ref _scanProgressEvent, handler, orig) != orig);
            }
            
        }

        /// <summary>
        /// This event occurs when the scanning process changes stage.
        /// </summary>
        public virtual event EventHandler<ScanStateChangeEventArgs> ScanStateChanged
        {
            // Same lock-free combine loop as ScanData, on the state-change list.
            add
            {
                EventHandler<ScanStateChangeEventArgs> handler;
                EventHandler<ScanStateChangeEventArgs> orig;
                do
                {
                    orig = _scanStateChangedEvent;
                    handler = (EventHandler<ScanStateChangeEventArgs>)Delegate.Combine(orig, value);
                } while (Interlocked.CompareExchange(ref _scanStateChangedEvent, handler, orig) != orig);
            }
            
            // Same lock-free remove loop as ScanData, on the state-change list.
            remove
            {
                EventHandler<ScanStateChangeEventArgs> handler;
                EventHandler<ScanStateChangeEventArgs> orig;
                do
                {
                    orig = _scanStateChangedEvent;
                    handler = (EventHandler<ScanStateChangeEventArgs>)Delegate.Remove(orig, value);
                } while (Interlocked.CompareExchange(ref _scanStateChangedEvent, handler, orig) != orig);
            }
            
        }

        /// <summary>
        /// Reports the current scanning stage of the scanner.
        /// </summary>
        public virtual ScanState ScanningState
        {
            get
            {
                return _scanState;

            }
            // Setting the current value again returns early, so handlers never see a repeated
            // state; the field is written before raising, so handlers reading ScanningState get
            // the new value.
            protected set
            {
                if (value == _scanState)
                    return;

                _scanState = value;
                
                // Copying the field to a local keeps a concurrent removal of the last handler from
                // turning the invoked reference null after the check.
                var del = _scanStateChangedEvent;
                if (del == null)
                    return;

                del(this, new ScanStateChangeEventArgs(_scanState));
            }
        }
        
        
        #endregion

        #region utility methods
        /// <summary>
        /// Fires the scan complete.
        /// </summary>
        protected void FireScanComplete()
        {
            // A scan that was asked to stop ends as Stopped; from any other state, for example
            // Scanning, it ends as ScanComplete.
            ScanningState = ScanningState == ScanState.Stopping ? ScanState.Stopped : ScanState.ScanComplete;
        }

        /// <summary>
        /// Fires a scan data event.
        /// </summary>
        /// <param name="pointSet">The point set.</param>
        /// <param name="format">The format.</param>
        public virtual void FireScanDataEvent(IEnumerable<I3DPoint> pointSet, PointFormatType format)
        {
            // The first batch after idle raises ScanStateChanged for Scanning before the data
            // event, and does so even when no data handler is subscribed.
            if (ScanningState == ScanState.IdleForNewScan)
                ScanningState = ScanState.Scanning;

            var del = _scanDataEvent;
            if (del == null)
                return;

            // Batches arriving after the scan has completed are dropped.
            if (ScanningState == ScanState.ScanComplete)
                return;

            del(_sensor, new ScanDataEventArgs(pointSet, format));
        }

        /// <summary>
        /// Fires a scan status update event.
        /// </summary>
        /// <param name="scanEstimate">The scan estimate.</param>
        /// <param name="percentage">The percentage.</param>
        public virtual void FireScanStatusUpdateEvent(IScanEstimate scanEstimate, double percentage)
        {
            // Unlike data, a progress report also moves a Suspended scan back to Scanning.
            if (ScanningState == ScanState.IdleForNewScan || ScanningState == ScanState.Suspended)
                ScanningState = ScanState.Scanning;

            var del = _scanProgressEvent;
            if (del == null)
                return;

            if (ScanningState == ScanState.ScanComplete)
                return;

            // Stored only after both checks, so with no progress handler, or after completion, the
            // previous estimate is kept.
            LatestScanEstimate = scanEstimate;
            // A null estimate selects the arguments that carry only the percentage.
            del(_sensor, scanEstimate != null ? new ScanProgressEventArgs(scanEstimate, percentage) : new ScanProgressEventArgs(percentage));
        }

        #endregion

        #region Async support stuff

        /// <summary>
        /// Each End method takes the IAsyncResult returned by the matching Begin call.
        /// </summary>
        public virtual IAsyncResult BeginStartScan(IScanParameter scanParameter, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(this.StartScan, scanParameter, callback, state);
        }
        /// <summary>
        /// The overloads without a state argument pass null as the state.
        /// </summary>
        public virtual IAsyncResult BeginStartScan(IScanParameter scanParameter, AsyncCallback callback)
        {
            return this.BeginStartScan(scanParameter, callback, null);
        }
        public virtual void EndStartScan(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
        public virtual IAsyncResult BeginStopScan(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(this.StopScan, callback, state);
        }
        public virtual IAsyncResult BeginStopScan(AsyncCallback callback)
        {
            return this.BeginStopScan(callback, null);
        }
        public virtual void EndStopScan(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
        public virtual IAsyncResult BeginSuspendScan(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(this.SuspendScan, callback, state);
        }
        public virtual IAsyncResult BeginSuspendScan(AsyncCallback callback)
        {
            return this.BeginSuspendScan(callback, null);
        }
        public virtual void EndSuspendScan(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
        public virtual IAsyncResult BeginResumeScan(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(this.ResumeScan, callback, state);
        }
        public virtual IAsyncResult BeginResumeScan(AsyncCallback callback)
        {
            return this.BeginResumeScan(callback, null);
        }
        public virtual void EndResumeScan(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        #endregion


        /// <summary>
        /// Not virtual, so every subclass reports the same scanner interface type.
        /// </summary>
        public InterfaceType InterfaceType
        {
            get { return InterfaceTypeScanner.Scanner; }
        }
    }
}
