// Stand-in for EpBase (an outside library that no registry serves): the outcome of an
// operation, a success or a failure with the reason.
namespace EpBase
{
    public class Result
    {
        private Result(bool isSuccess, string message)
        {
            IsSuccess = isSuccess;
            Message = message;
        }

        public bool IsSuccess { get; }

        /// <summary>
        /// Why the operation failed; null on success.
        /// </summary>
        public string Message { get; }

        public static Result Success()
        {
            return new Result(true, null);
        }

        public static Result Fail(string message)
        {
            return new Result(false, message);
        }
    }
}
