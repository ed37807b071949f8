namespace SmartPark.Models
{
    /// <summary>
    /// A user of the program; Type and State are stored as numbers.
    /// </summary>
    public class User
    {
        public int ID { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public UserType Type { get; set; }
        public UserState State { get; set; }
    }
}
