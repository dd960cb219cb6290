// Stand-in for the game backend: PayVault, PartnerPay and currency as a billing service that answers unpaid.
// No payment is possible: vaults hold no coins and no items; buying, crediting and giving are refused.
// Only a test's own call (SetCoins) puts coins in a vault; debits and withdrawals then draw on them.
using System;
using System.Collections.Generic;
using PlayerIOClient;
using PlayerIOClient.Internal;
using M = PlayerIOClient.Internal.ApiChannel;

namespace GameServer {
	public partial class Backend {
		private class Vault {
			public int Coins, Version;
			public readonly List<M.PayVaultItem> Items = new List<M.PayVaultItem>();
			public readonly List<M.PayVaultHistoryEntry> History = new List<M.PayVaultHistoryEntry>();
		}
		/// <summary>
		/// Vaults live only in this process, so coins set by a test are lost on a restart, unlike
		/// PayVault, which keeps balances.
		/// </summary>
		private readonly Dictionary<string, Vault> vaults = new Dictionary<string, Vault>();
		public readonly List<string> PartnerPayTriggers = new List<string>();
		public readonly Dictionary<string, string> PartnerTags = new Dictionary<string, string>();

		private void Billing() {
			On<M.PayVaultReadHistoryArgs, M.PayVaultReadHistoryOutput>(160, (u, a) => {
				List<M.PayVaultHistoryEntry> history = VaultOf(Require(u)).History;
				long size = a.PageSize == 0 ? history.Count : a.PageSize, start = Math.Min(a.Page * size, history.Count);
				return new M.PayVaultReadHistoryOutput { Entries = history.GetRange((int)start, (int)Math.Min(size, history.Count - start)) };
			});
			On<M.PayVaultRefreshArgs, M.PayVaultRefreshOutput>(163, (u, a) => new M.PayVaultRefreshOutput { VaultContents = Contents(Require(u)) });
			On<M.PayVaultConsumeArgs, M.PayVaultConsumeOutput>(166, (u, a) => {
				Vault vault = VaultOf(Require(u));
				List<string> ids = a.Ids ?? new List<string>();
				foreach (string id in ids) {
					if (!vault.Items.Exists(i => i.Id == id)) throw new PlayerIOError(ErrorCode.NotFound, "The item " + id + " is not in the vault");
				}
				if (vault.Items.RemoveAll(i => ids.Contains(i.Id)) > 0) vault.Version++;
				return new M.PayVaultConsumeOutput { VaultContents = Contents(u) };
			});
			On<M.PayVaultCreditArgs, M.PayVaultCreditOutput>(169, (u, a) => throw Unpaid(u, "Crediting coins"));
			On<M.PayVaultDebitArgs, M.PayVaultDebitOutput>(172, (u, a) => {
				Draw(Require(u), a.Amount, "debit", a.Reason);
				return new M.PayVaultDebitOutput { VaultContents = Contents(u) };
			});
			On<M.PayVaultBuyArgs, M.PayVaultBuyOutput>(175, (u, a) => throw Unpaid(u, "Buying items"));
			On<M.PayVaultGiveArgs, M.PayVaultGiveOutput>(178, (u, a) => throw Unpaid(u, "Giving items"));
			On<M.PayVaultPaymentInfoArgs, M.PayVaultPaymentInfoOutput>(181, (u, a) => throw Unpaid(u, "A payment with " + a.Provider));
			On<M.PayVaultUsePaymentInfoArgs, M.PayVaultUsePaymentInfoOutput>(184, (u, a) => throw Unpaid(u, "A payment with " + a.Provider));
			On<M.PartnerPayTriggerArgs, M.PartnerPayTriggerOutput>(200, (u, a) => {
				PartnerPayTriggers.Add(Require(u) + ": " + a.Key + " x" + a.Count);
				return new M.PartnerPayTriggerOutput();
			});
			On<M.PartnerPaySetTagArgs, M.PartnerPaySetTagOutput>(203, (u, a) => {
				PartnerTags[Require(u)] = a.PartnerId;
				return new M.PartnerPaySetTagOutput();
			});
			On<PlayerIOMessages.WithdrawCurrencyMessage, PlayerIOMessages.WithdrawCurrencyOutput>(314, (u, a) => {
				if (a.amount < 0) throw new PlayerIOError(ErrorCode.InvalidArgument, "A withdrawal cannot be negative");
				Draw(Require(u), (uint)a.amount, "withdraw " + a.currency, null);
				return new PlayerIOMessages.WithdrawCurrencyOutput();
			});
		}

		/// <summary>Sets a player's coins. Only tests call this: the billing service itself takes no payments.</summary>
		public void SetCoins(string userId, int coins) {
			lock (sync) {
				VaultOf(userId).Coins = coins;
				VaultOf(userId).Version++;
			}
		}

		private Vault VaultOf(string userId) {
			Vault vault;
			if (!vaults.TryGetValue(userId, out vault)) vaults[userId] = vault = new Vault();
			return vault;
		}

		private M.PayVaultContents Contents(string userId) {
			Vault vault = VaultOf(userId);
			return new M.PayVaultContents { Version = vault.Version.ToString(), Coins = vault.Coins, Items = vault.Items };
		}

		/// <summary>Takes coins within the balance, recording it in the history; more than the balance is refused.</summary>
		private void Draw(string userId, uint amount, string type, string reason) {
			Vault vault = VaultOf(userId);
			if (amount > vault.Coins) throw new PlayerIOError(ErrorCode.NotEnoughCoins, "Not enough coins: " + vault.Coins + " in the vault, " + amount + " asked");
			vault.Coins -= (int)amount;
			vault.Version++;
			vault.History.Insert(0, new M.PayVaultHistoryEntry { Amount = (int)amount, Type = type, Timestamp = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), Reason = reason });
		}

		private static PlayerIOError Unpaid(string userId, string what) {
			Require(userId);
			return new PlayerIOError(ErrorCode.PaymentRefused, what + " is refused: the billing service takes no payments");
		}
	}
}
