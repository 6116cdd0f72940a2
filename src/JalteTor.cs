/*
 * Static Instance holding the AppCenterService that sends analytics events.
 */
namespace JalteTor
{
    public class JalteTor
    {
        public static JalteTor Instance = new JalteTor();

        public AppCenterService AppCenterService = new AppCenterService();
    }
}
