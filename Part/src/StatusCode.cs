/// <summary>
/// Status codes of the server's answers: 0 is success, anything else a failure.
/// </summary>
public static class StatusCode
{
    public const int SUCCESS = 0;

    public static bool IsSuccess(int status)
    {
        return status == SUCCESS;
    }
}
