namespace Torriro.Common.Core
{
    /// <summary>
    /// This class is used to return a value when trying to retrieve a users token
    /// </summary>
    public class UserToken
    {
        /// <summary>
        /// The ID of the user that the token applies to
        /// </summary>
        public string UserID
        {
            get;
            set;
        }
        /// <summary>
        /// The token associated with the given user
        /// </summary>
        public string Token
        {
            get;
            set;
        }

        /// <summary>
        /// Constructor that takes in values for the user ID and token
        /// </summary>
        public UserToken(string userID, string token)
        {
            // Both values are stored unchecked. The public setters let the token be replaced
            // later.
            UserID = userID;
            Token = token;
        }
    }
}
