/*
 * A property bag of user account fields, covering identity, login method, permissions, package
 * dates and machine code. Every property is a string, and the class has no logic.
 */
namespace taldario.PDFCreator.Utilities.UserUtility
{
    public class UserStatInfo
    {
        public string permissions_describe { get; set; }
        public string start_date { get; set; }
        public string package_validity { get; set; }
        public string unused_machine_code { get; set; }        
        public string u_id { get; set; }
        public string result_code { get; set; }
        public string permissions { get; set; }
        public string login_method { get; set; }
        public string u_name { get; set; }
        public string head_portrait { get; set; }
    }

   
}
