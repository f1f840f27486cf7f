/*
 * Holds one queued API action for one passenger on one flight segment, together with a retry
 * counter. It is a plain serializable record with no logic, and callers read and set every value
 * through its properties.
 */
using System;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class ApiQueueItem
    {
        #region Private Fields

        Guid _id;
        DateTime? _timestamp;
        Guid _flightID;
        byte  _flightSegmentNo;
        Guid _paxID;
        ApiQueueItemAction _action;
        /// <summary>
        /// Stored as a byte, so the attempt count can only range from 0 to 255.
        /// </summary>
        byte _attemptNo;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// A new item starts with empty identifiers, no timestamp, the Add action and zero
        /// attempts. Callers must set the flight, the segment and the passenger before the item
        /// refers to anything.
        /// </summary>
        public ApiQueueItem()
        {
            _id = Guid.Empty;
            _timestamp = null;
            _flightID = Guid.Empty;
            _flightSegmentNo = 0;
            _paxID = Guid.Empty;
            _action = ApiQueueItemAction.Add;
            _attemptNo = 0;
        }

        #endregion Constructors
        #region Public Properties

        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public DateTime? Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        public Guid FlightID
        {
            get { return _flightID; }
            set { _flightID = value; }
        }

        public byte FlightSegmentNo
        {
            get { return _flightSegmentNo; }
            set { _flightSegmentNo = value; }
        }

        public Guid PaxID
        {
            get { return _paxID; }
            set { _paxID = value; }
        }

        public ApiQueueItemAction Action
        {
            get { return _action; }
            set { _action = value; }
        }

        public byte AttemptNo
        {
            get { return _attemptNo; }
            set { _attemptNo = value; }
        }
        #endregion
    }
}
