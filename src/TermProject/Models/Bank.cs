/*
 * Holds a bank account number and its password as a plain data object.
 */
namespace TermProject.Models
{
    public class Bank
    {
        public int AccountNo { get; set; }
        public string Password { get; set; }
    }
}
