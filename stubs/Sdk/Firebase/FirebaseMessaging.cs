// Stand-in for Firebase Cloud Messaging: FirebaseMessaging, its event args and FirebaseMessage, written for this project.
using System;

namespace Firebase.Messaging
{
    /// <summary>
    /// Messaging starts with the first handler added to TokenReceived or MessageReceived; on a later frame it
    /// issues one token (when TokenRegistrationOnInitEnabled), raised on the main thread. No message ever arrives.
    /// </summary>
    public static class FirebaseMessaging
    {
        const string Name = "[Firebase]";

        static EventHandler<TokenReceivedEventArgs> _tokenReceived;
        static EventHandler<MessageReceivedEventArgs> _messageReceived;
        static bool _tokenRegistrationOnInitEnabled = true;
        static bool _started;

        static FirebaseMessaging()
        {
            UnityEngine.Engine.Resetting += () =>
            {
                _tokenReceived = null;
                _messageReceived = null;
                _tokenRegistrationOnInitEnabled = true;
                _started = false;
            };
        }

        public static event EventHandler<TokenReceivedEventArgs> TokenReceived
        {
            add
            {
                _tokenReceived += value;
                Start();
            }
            remove { _tokenReceived -= value; }
        }

        public static event EventHandler<MessageReceivedEventArgs> MessageReceived
        {
            add
            {
                _messageReceived += value;
                Start();
            }
            remove { _messageReceived -= value; }
        }

        public static bool TokenRegistrationOnInitEnabled
        {
            get => _tokenRegistrationOnInitEnabled;
            set
            {
                Console.WriteLine(Name + " Messaging TokenRegistrationOnInitEnabled " + value);
                _tokenRegistrationOnInitEnabled = value;
            }
        }

        static void Start()
        {
            if (_started)
            {
                return;
            }

            _started = true;
            Console.WriteLine(Name + " Messaging started");
            SdkCallbackQueue.Later(Name, () =>
            {
                if (_tokenRegistrationOnInitEnabled)
                {
                    // Each app instance gets its own registration token.
                    var token = Guid.NewGuid().ToString("N");
                    // The token here is a fresh 32-digit hex GUID for each reset, unlike Firebase,
                    // where the messaging service issues a registration token in its own format.
                    Console.WriteLine(Name + " Messaging token issued " + token);
                    _tokenReceived?.Invoke(null, new TokenReceivedEventArgs(token));
                }
            });
        }
    }

    public sealed class TokenReceivedEventArgs : EventArgs
    {
        public TokenReceivedEventArgs(string token)
        {
            Token = token;
        }

        public string Token { get; }
    }

    public sealed class MessageReceivedEventArgs : EventArgs
    {
        public MessageReceivedEventArgs(FirebaseMessage message)
        {
            Message = message;
        }

        public FirebaseMessage Message { get; }
    }

    public sealed class FirebaseMessage
    {
    }
}
