/*
 * Declares a contract for starting a document reader plus an event reporting success and RFID
 * availability.
 */
using System;
namespace DocumentReaderSample
{
    public interface IDocReaderInit
    {
         void InitDocReader();
         event EventHandler<IDocReaderInitEvent> ScenariosObtained;
    }
    public interface IDocReaderInitEvent 
    {
        bool IsSuccess { get; }
        bool IsRfidAvailable { get; }
    }
}
