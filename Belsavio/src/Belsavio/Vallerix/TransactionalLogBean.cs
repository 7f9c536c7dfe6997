namespace Belsavio.Vallerix
{
    /// <summary>
    /// One entry of the transactional log: its text.
    /// </summary>
    public class TransactionalLogBean
    {
        public string entry = "";
    }
}
