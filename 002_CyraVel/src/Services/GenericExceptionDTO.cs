namespace CyraVel.Services
{
    /// <summary>
    /// A CyraVel service's answer: its result, or the exception it met.
    /// </summary>
    public class GenericExceptionDTO<T>
    {
        public T Result { get; set; }

        public string Exception { get; set; }
    }

    /// <summary>
    /// The answer to a token request.
    /// </summary>
    public class TokenDTO
    {
        public string Token { get; set; }
    }
}
