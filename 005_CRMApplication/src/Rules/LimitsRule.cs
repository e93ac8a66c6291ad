/*
 * Applies a promotion item's own ticket cap to the tickets a transaction has qualified for, for
 * voucher and electronic draw items only. Entries already won are summed from the list passed in
 * and, together with the running total, compared against the item's LimitedTo. When the total is
 * over that cap, tx.TotalQualifiedTickets is trimmed to what remains. Other item types leave tx
 * unchanged.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using CRM.Application.Services;
using CRM.Application.Dto;
using CRM.Domain.Enums;
using CRM.Domain.Interfaces;
using Incenti5.Core.Models;
using CRM.Application.Interfaces.Rules;

namespace CRM.Application.Rules
{
    internal class LimitsRule : ILimitsRule
    {
        public void EvaluateLimits(TmpPromotionItem promoItem, PromotionTriggerTxDto tx, List<PromotionItemTransactionDto> entries)
        {
            int won = entries.Sum(x => x.Entries);

            switch (promoItem.Type)
            {
                case Incenti5.Core.Models.Enumerations.PromotionItemType.Voucher:

                    VoucherConfig vc = promoItem.VoucherConfig;

                    if (vc.Limited)                         // Limited to just ticket count
                    {
                        tx.IsLimited = true;
                        int totTickets = won + tx.TotalQualifiedTickets;

                        // For vouchers, reaching the limit exactly already counts. For example,
                        // limit 50 with 45 won and 5 qualified sets IsLimitApplied, though the
                        // total stays 5.
                        if (totTickets >= vc.LimitedTo)
                        {
                            tx.IsLimitApplied = true;
                            // Trims to the remaining allowance, e.g. limit 50 with 45 won leaves
                            // 5; it stays at zero when won exceeds the limit.
                            tx.TotalQualifiedTickets = Math.Max(0, (int)vc.LimitedTo.Value - won);
                        }
                    }
                    break;
                case Incenti5.Core.Models.Enumerations.PromotionItemType.ElectronicDraw:
                    ElectronicDrawConfig edc = promoItem.ElectronicDrawConfig;

                    if (edc.Limited)                    // Limited to just ticket count
                        {
                            tx.IsLimited = true;
                            int totTickets = won + tx.TotalQualifiedTickets;

                            // Electronic draws compare strictly, so the same 45 won plus 5 at
                            // limit 50 leaves IsLimitApplied unset.
                            if (totTickets > edc.LimitedTo)
                            {
                                tx.IsLimitApplied = true;
                                tx.TotalQualifiedTickets = Math.Max(0, (int)edc.LimitedTo.Value - won);
                            }
                        }
                    break;
            }
        }
    }
}
