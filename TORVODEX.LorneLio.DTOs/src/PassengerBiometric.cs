/*
 * Passenger name and seat number with a face photo kept as raw bytes.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class PassengerBiometric
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string SeatNo { get; set; }
        public byte[] FacePhoto { get; set; }
    }
}
