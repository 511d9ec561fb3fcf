// Stand-in for the JobLimit assembly: the job-limit business logic that the job section manager drives.
namespace JobLimit
{
    internal enum eJobType
    {
    }

    internal interface IJobLimitBussinessLogic
    {
        void IncrementSeconds(long seconds);

        bool IsJobFinished();

        bool IsJobRunning();

        eJobType GetRunningJobType();

        void StopJobLimit();
    }
}
