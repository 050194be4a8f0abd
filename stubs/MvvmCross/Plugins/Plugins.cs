// Replacement of MvvmCross 3's messenger plugin (Cirrious.MvvmCross.Plugins.Messenger), registered by
// the setup, and the web browser plugin's namespace (Cirrious.MvvmCross.Plugins.WebBrowser).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cirrious.MvvmCross.Plugins.Messenger
{
	/// <summary>A message from a sender.</summary>
	public abstract class MvxMessage
	{
		/// <summary>
		/// The sender is checked for null but then dropped: this stub has no Sender property,
		/// unlike MvvmCross, whose MvxMessage keeps the sender.
		/// </summary>
		protected MvxMessage(object sender)
		{
			if (sender == null)
			{
				throw new ArgumentNullException("sender");
			}
		}
	}

	/// <summary>How the messenger holds a subscription: weakly (while the token lives) or strongly.</summary>
	public enum MvxReference
	{
		Weak,
		Strong
	}

	/// <summary>A subscription; with a weak subscription, dropping the token ends it.</summary>
	public sealed class MvxSubscriptionToken : IDisposable
	{
		internal readonly Guid Id = Guid.NewGuid();
		internal readonly Action<object> Deliver;
		private readonly Action<MvxSubscriptionToken> dispose;

		internal MvxSubscriptionToken(Action<object> deliver, Action<MvxSubscriptionToken> dispose)
		{
			Deliver = deliver;
			this.dispose = dispose;
		}

		public void Dispose()
		{
			dispose(this);
		}
	}

	/// <summary>Publishes messages to the subscribers of their type.</summary>
	public interface IMvxMessenger
	{
		MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage;
		void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionToken) where TMessage : MvxMessage;
		int CountSubscriptionsFor<TMessage>() where TMessage : MvxMessage;
		void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
	}

	/// <summary>The messenger: subscriptions by message type.</summary>
	public class MvxMessengerHub : IMvxMessenger
	{
		private class Subscription
		{
			public Guid Id;
			public WeakReference<MvxSubscriptionToken> Weak;
			public MvxSubscriptionToken Strong;

			public MvxSubscriptionToken Token
			{
				get
				{
					MvxSubscriptionToken t;
					return Strong ?? (Weak.TryGetTarget(out t) ? t : null);
				}
			}
		}

		private readonly Dictionary<Type, List<Subscription>> subscriptions = new Dictionary<Type, List<Subscription>>();

		public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage
		{
			// The tag argument is ignored here, so subscriptions are never grouped or counted by
			// tag, as they are in MvvmCross.
			return Add<TMessage>(m => deliveryAction((TMessage)m), reference);
		}

		private MvxSubscriptionToken Add<TMessage>(Action<object> deliver, MvxReference reference)
		{
			var token = new MvxSubscriptionToken(deliver, t => Remove(typeof(TMessage), t.Id));
			var s = new Subscription { Id = token.Id };
			if (reference == MvxReference.Strong)
			{
				s.Strong = token;
			}
			else
			{
				s.Weak = new WeakReference<MvxSubscriptionToken>(token);
			}
			lock (subscriptions)
			{
				List<Subscription> list;
				if (!subscriptions.TryGetValue(typeof(TMessage), out list))
				{
					list = new List<Subscription>();
					subscriptions[typeof(TMessage)] = list;
				}
				list.Add(s);
			}
			return token;
		}

		private void Remove(Type type, Guid id)
		{
			lock (subscriptions)
			{
				List<Subscription> list;
				if (subscriptions.TryGetValue(type, out list))
				{
					list.RemoveAll(s => s.Id == id);
				}
			}
		}

		public void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionToken) where TMessage : MvxMessage
		{
			if (subscriptionToken != null)
			{
				Remove(typeof(TMessage), subscriptionToken.Id);
			}
		}

		private List<MvxSubscriptionToken> Live(Type type)
		{
			lock (subscriptions)
			{
				List<Subscription> list;
				if (!subscriptions.TryGetValue(type, out list))
				{
					return new List<MvxSubscriptionToken>();
				}
				list.RemoveAll(s => s.Token == null);
				return list.Select(s => s.Token).Where(t => t != null).ToList();
			}
		}

		public int CountSubscriptionsFor<TMessage>() where TMessage : MvxMessage
		{
			return Live(typeof(TMessage)).Count;
		}

		/// <summary>Delivers the message to each live subscriber of its type.</summary>
		public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
		{
			if (message == null)
			{
				throw new ArgumentNullException("message");
			}
			foreach (var token in Live(message.GetType()))
			{
				token.Deliver(message);
			}
		}
	}
}

namespace Cirrious.MvvmCross.Plugins.WebBrowser
{
	/// <summary>A namespace the app imports; it holds nothing the app uses.</summary>
	internal static class Namespace
	{
	}
}
