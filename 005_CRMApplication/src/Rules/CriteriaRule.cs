/*
 * Works out how many tickets one transaction earns for one promotion item and records each source
 * separately. EvaluateCrtieria walks the item's free, points, visits and bonus criteria in that
 * order. It appends a PromotionTriggerQualifiedTxDto per result to qualificationTxes and adds to
 * tx.TotalQualifiedTickets as it goes. For a limited participant, CheckLimits caps each criterion
 * against the participant's earlier entries plus that running total, so criteria evaluated first
 * use up the allowance first. Details are picked by group when useGroup is set, else by tier when
 * useTier is set; with neither, free, points and visits criteria add nothing.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using CRM.Application.Services;
using CRM.Application.Dto;
using Incenti5.Core.Models;
using CRM.Domain.Enums;
using CRM.Application.Interfaces.Rules;

namespace CRM.Application.Rules
{
    public class CriteriaRule : ICriteriaRule
    {
        /// <summary>
        /// Returns nothing and works by changing tx and qualificationTxes. The transactions list
        /// may hold other accounts, so it is filtered to tx.AccountNumber wherever it is used. The
        /// participant supplies the Limited flag and the Limit value.
        /// </summary>
        public void EvaluateCrtieria(
            TmpPromotionItem promoItem, 
            PromotionTriggerTxDto tx,
            List<PromotionTriggerQualifiedTxDto> qualificationTxes,
            List<PointsType> pointsTypes,
            List<PromotionItemTransactionDto> transactions,
            PromotionItemParticipant participant,
            bool useTier, bool useGroup, int tierId, int groupId
            )
        {

            PromotionItemDetail detail = promoItem.PromotionItemDetail;
            List<PromotionItemTransactionDto> participantTransactions = new List<PromotionItemTransactionDto>();

            // These are the participant's earlier transactions; CheckLimits sums their Entries to
            // see how much of the limit is already used.
            participantTransactions = transactions.Where(x => x.AccountNumber == tx.AccountNumber).ToList();

            if (detail.UseFree)
            {
                FreeCriteriaDetail freeCritDetail = null;

                // Group wins over tier when both flags are set, and the first detail matching the
                // id is used.
                if (useGroup)
                {
                    freeCritDetail = promoItem.FreeCriteriaDetail
                        .Where(x => x.GroupID == groupId)
                        .FirstOrDefault();
                }
                else if (useTier)
                {
                    freeCritDetail = promoItem.FreeCriteriaDetail
                        .Where(x => x.TierID == tierId)
                        .FirstOrDefault();
                }

                if (freeCritDetail != null)
                {
                    // IssuedAmount counts the account's earlier free-ticket transaction records,
                    // not the Entries on them.
                    PromotionTriggerQualifiedTxDto qualifiedTx = new(tx.Id)
                    {
                        EntryType = EntryDetailType.FreeTicket,
                        IsLimited = participant.Limited,
                        IssuedAmount = transactions.Where(x => x.AccountNumber == tx.AccountNumber && x.EntryType == Incenti5.Core.Models.Enumerations.EntryDetailType.FreeTicket).Count()
                    };

                    // When Limited is set, participant.Limit must hold a value, since its Value is
                    // read as the cap.
                    if (participant.Limited)
                    {
                        CheckLimits(tx, qualifiedTx, participantTransactions, participant.Limit.Value, freeCritDetail.FreeCount);
                    }
                    else
                    {
                        // An unlimited participant gets the full FreeCount; for example, FreeCount
                        // 2 adds 2 to the running total.
                        qualifiedTx.IsLimited = false;
                        qualifiedTx.QualifiedAmount = freeCritDetail.FreeCount;
                        tx.TotalQualifiedTickets += qualifiedTx.QualifiedAmount;
                    }

                    // A record is kept when tickets qualify now or free tickets were issued
                    // before, so a participant already at the limit still gets a zero-amount
                    // record.
                    if ((qualifiedTx.QualifiedAmount > 0) || (qualifiedTx.IssuedAmount > 0))
                    {
                        qualificationTxes.Add(qualifiedTx);
                    }
                }
            }

            if (detail.UsePoints)
            {

                // Each points header is evaluated on its own, giving at most one record per
                // header.
                foreach (PointsCriteriaHeader header in promoItem.PointsCriteriaHeaders)
                {
                    PromotionTriggerQualifiedTxDto qualifiedTx = new(tx.Id);
                    PointsCriteriaDetail detailPoints = null;
                    // The header's points type supplies the name, id and code used below.
                    PointsType type = pointsTypes.Find(x => x.ID == header.PointsTypeID);

                    if (useGroup)
                    {
                        detailPoints = header.PointsCriteriaDetails.Find(x => x.GroupID == groupId);
                    }
                    else if (useTier)
                    {
                        detailPoints = header.PointsCriteriaDetails.Find(x => x.TierID == tierId);
                    }

                    // As for free entries, a header with no detail for the group or tier adds
                    // nothing.
                    if (detailPoints == null)
                        continue;

                    qualifiedTx.EntryType = EntryDetailType.Points;
                    qualifiedTx.CriteriaReference = type.Name;
                    qualifiedTx.PointsTypeId = type.ID;
                    // Earlier issued points entries are counted per type by matching
                    // PointsTypeCode against this type's code.
                    qualifiedTx.IssuedAmount = transactions.Where(
                        x => x.AccountNumber == tx.AccountNumber
                        && x.EntryType == Incenti5.Core.Models.Enumerations.EntryDetailType.Points
                        && x.PointsTypeCode == type.Code).Count();

                    // Codes match case-insensitively. SLOTS, TABLES and TOTAL read tx.SlotsPts,
                    // tx.TablePts and tx.TotalPts in turn, and any other code sets no amount here.
                    switch (type.Code.ToUpper())
                    {
                        case "SLOTS":                            
                            // Both values must be positive; the PointsRequired check also keeps
                            // the division below from running on zero.
                            if ((detailPoints.PointsRequired > 0) && (detailPoints.EntryCount > 0))
                            {
                                if (participant.Limited)
                                {
                                    // Points are divided into whole steps before scaling, e.g. 250
                                    // points at 100 required and 2 entries per step gives 2 steps,
                                    // so 4 tickets.
                                    CheckLimits(tx, qualifiedTx, participantTransactions, participant.Limit.Value, (int)(tx.SlotsPts / detailPoints.PointsRequired) * detailPoints.EntryCount);
                                }
                                else
                                {
                                    // An unlimited participant takes the whole scaled amount
                                    // straight into the running total.
                                    qualifiedTx.QualifiedAmount = (int)(tx.SlotsPts / detailPoints.PointsRequired) * detailPoints.EntryCount;
                                    tx.TotalQualifiedTickets += qualifiedTx.QualifiedAmount;
                                }
                            }
                            else
                            {
                                qualifiedTx.QualifiedAmount = 0;
                            }
                            break;
                        // Same rule as SLOTS, applied to table points.
                        case "TABLES":
                            if ((detailPoints.PointsRequired > 0) && (detailPoints.EntryCount > 0))
                            {
                                if (participant.Limited)
                                {
                                    CheckLimits(tx, qualifiedTx, participantTransactions, participant.Limit.Value, (int)(tx.TablePts / detailPoints.PointsRequired) * detailPoints.EntryCount);
                                }
                                else
                                {
                                    qualifiedTx.QualifiedAmount = (int)(tx.TablePts / detailPoints.PointsRequired) * detailPoints.EntryCount;
                                    tx.TotalQualifiedTickets += qualifiedTx.QualifiedAmount;
                                }
                            }
                            else
                            {
                                qualifiedTx.QualifiedAmount = 0;
                            }
                            break;
                        // Same rule again, applied to the combined points figure.
                        case "TOTAL":
                            if ((detailPoints.PointsRequired > 0) && (detailPoints.EntryCount > 0))
                            {
                                if (participant.Limited)
                                {
                                    CheckLimits(tx, qualifiedTx, participantTransactions, participant.Limit.Value, (int)(tx.TotalPts / detailPoints.PointsRequired) * detailPoints.EntryCount);
                                }
                                else
                                {
                                    qualifiedTx.QualifiedAmount = (int)(tx.TotalPts / detailPoints.PointsRequired) * detailPoints.EntryCount;
                                    tx.TotalQualifiedTickets += qualifiedTx.QualifiedAmount;
                                }
                            }
                            else
                            {
                                qualifiedTx.QualifiedAmount = 0;
                            }
                            break;

                    }
                    // Kept on the same terms as free entries, so a header with nothing qualifying
                    // and nothing issued leaves no record.
                    if ((qualifiedTx.QualifiedAmount > 0) || (qualifiedTx.IssuedAmount > 0))
                    {
                        qualificationTxes.Add(qualifiedTx);
                    }
                }
            }

            if (detail.UseVisits)
            {
                VisitsCriteriaDetail critDetail = null;

                if (useGroup)
                {
                    critDetail = promoItem.VisitCriteriaDetail
                        .Where(x => x.GroupID == groupId).FirstOrDefault();
                }
                else if (useTier)
                {
                    critDetail = promoItem.VisitCriteriaDetail
                        .Where(x => x.TierID == tierId).FirstOrDefault();
                }

                // Visits stay unresolved when no detail matches the group or tier, as for free
                // entries.
                if (critDetail != null)
                {
                    // Visits are split into whole steps. For example, 7 visits at 3 required and 2
                    // entries per step gives 7 / 3 = 2 steps, so 4 tickets. CheckLimits may then
                    // replace this amount.
                    PromotionTriggerQualifiedTxDto qualifiedTx = new(tx.Id)
                    {
                        QualifiedAmount = ((int)tx.TotalVisits / critDetail.VisitsRequired * (int)critDetail.EntryCount),
                        EntryType = EntryDetailType.VisitsTxCount,
                        IssuedAmount = transactions.Where(x => x.AccountNumber == tx.AccountNumber && x.EntryType == Incenti5.Core.Models.Enumerations.EntryDetailType.VisitsTxCount).Count()
                    };

                    if (participant.Limited)
                    {
                        CheckLimits(tx, qualifiedTx, participantTransactions, participant.Limit.Value, qualifiedTx.QualifiedAmount);
                    }
                    else
                    {
                        tx.TotalQualifiedTickets += qualifiedTx.QualifiedAmount;
                        qualifiedTx.IsLimited = false;
                    }

                    // Unlike free and points records, the visits record is added even when its
                    // amount is zero and nothing was issued.
                    qualificationTxes.Add(qualifiedTx);
                }
            }

            if (detail.UseBonus)
            {
                // Bonus entries skip CheckLimits, so they are added in full even for a limited
                // participant.
                if (promoItem.PointsBonusCriteriaHeaders != null && promoItem.PointsBonusCriteriaHeaders.Count() > 0)
                {
                    foreach (PointsBonusCriteriaHeader pointsBounsHeader in promoItem.PointsBonusCriteriaHeaders)
                    {
                        var type = pointsTypes.Find(x => x.ID == pointsBounsHeader.PointsTypeID);
                        // Points bonus details are filtered by tierId whatever useTier and
                        // useGroup say, and each matching detail gives its own record.
                        foreach (PointsBonusCriteriaDetail detailPoints in pointsBounsHeader.PointsBonusCriteriaDetails.Where(x => x.TierID == tierId))
                        {
                            PromotionTriggerQualifiedTxDto qualifiedTx = new(tx.Id)
                            {
                                QualifiedAmount = detailPoints.EntryCount,
                                PointsTypeId = type.ID,
                                CriteriaReference = type.Name + " Points Bonus",
                                EntryType = EntryDetailType.PointsBonus
                            };

                            tx.TotalQualifiedTickets += qualifiedTx.QualifiedAmount;

                            qualificationTxes.Add(qualifiedTx);
                        }
                    }
                }


                // Each contributing bonus header adds its EntryCount once, with no points type or
                // criteria reference.
                if (promoItem.ContributingBonusCriteriaHeaders != null && promoItem.ContributingBonusCriteriaHeaders.Count() > 0)
                {
                    foreach (ContributingBonusCriteriaHeader contribution in promoItem.ContributingBonusCriteriaHeaders)
                    {
                        PromotionTriggerQualifiedTxDto qualifiedTx = new(tx.Id)
                        {
                            QualifiedAmount = contribution.EntryCount,
                            EntryType = EntryDetailType.ContributionBonus
                        };

                        tx.TotalQualifiedTickets += qualifiedTx.QualifiedAmount;

                        qualificationTxes.Add(qualifiedTx);
                    }

                }

                // Scheduled bonus details are recorded as ContributionBonus entries but, unlike
                // points and contributing bonuses, are not added to tx.TotalQualifiedTickets.
                if (promoItem.ScheduledBonusCriteriaHeaders != null && promoItem.ScheduledBonusCriteriaHeaders.Count() > 0)
                {
                    foreach (ScheduledBonusCriteriaHeader scheduledBonus in promoItem.ScheduledBonusCriteriaHeaders)
                    {
                        foreach (ScheduledBonusCriteriaDetail detailScheduledBonus in scheduledBonus.ScheduledBonusCriteriaDetails)
                        {
                            PromotionTriggerQualifiedTxDto qualifiedTx = new(tx.Id)
                            {
                                QualifiedAmount = detailScheduledBonus.EntryCount,
                                EntryType = EntryDetailType.ContributionBonus
                            };
                            qualificationTxes.Add(qualifiedTx);

                        }

                    }
                }

                if (promoItem.SpecialDayBonusCriteriaHeaders != null && promoItem.SpecialDayBonusCriteriaHeaders.Count() > 0)
                {
                    foreach (SpecialDayBonusCriteriaHeader contribution in promoItem.SpecialDayBonusCriteriaHeaders)
                    {
                        // Every header's SpecialDayID must exist in promoItem.SpecialDays, since
                        // First throws when nothing matches.
                        SpecialDay specialDay = promoItem.SpecialDays.First(x => x.ID == contribution.SpecialDayID);

                        // Like scheduled bonuses, special-day bonuses are recorded as
                        // ContributionBonus without raising the running total.
                        PromotionTriggerQualifiedTxDto qualifiedTx = new(tx.Id)
                        {
                            QualifiedAmount = contribution.EntryCount,
                            EntryType = EntryDetailType.ContributionBonus
                        };
                        qualificationTxes.Add(qualifiedTx);


                    }

                }
            }

        }

        /// <summary>
        /// Caps one criterion's tickets by what the participant limit still allows.
        /// </summary>
        private void CheckLimits(
            PromotionTriggerTxDto tx,
            PromotionTriggerQualifiedTxDto qualifiedTx,
            List<PromotionItemTransactionDto> participantTransactions,
            int limit, int criteriaCount)
        {

            // Both are marked limited even when the cap trims nothing; IsLimitApplied records
            // whether it did.
            tx.IsLimited = true;
            qualifiedTx.IsLimited = true;

            // Only earlier transactions count here; tickets from this transaction arrive through
            // tx.TotalQualifiedTickets.
            int totalParticipantEntries = participantTransactions.Sum(x => x.Entries);

            if (totalParticipantEntries >= limit)
            {
                tx.IsLimitApplied = true;
                // Once earlier entries reach the limit, the whole running total is reset to zero,
                // which also drops tickets added by earlier criteria in this call.
                tx.TotalQualifiedTickets = 0;
                qualifiedTx.IsLimitApplied = true;
                qualifiedTx.QualifiedAmount = 0;
            }

            // Earlier entries and this transaction's running total both count toward the limit,
            // e.g. limit 10, 3 issued, running total 3, criteria 5 gives this record 4, total 7.
            else if (totalParticipantEntries + tx.TotalQualifiedTickets + criteriaCount > limit)
            {
                tx.IsLimitApplied = true;
                qualifiedTx.IsLimitApplied = true;
                // After a partial grant the running total equals what is left, so a later
                // criterion finds no room. Continuing the example, a next criterion of 2 gives 3 +
                // 7 + 2 = 12 > 10 and an amount of 10 - 3 - 7 = 0.
                qualifiedTx.QualifiedAmount = limit - totalParticipantEntries - tx.TotalQualifiedTickets;
                tx.TotalQualifiedTickets = limit - totalParticipantEntries;
            }
            else
            {
                tx.IsLimitApplied = false;
                qualifiedTx.IsLimitApplied = false;
                // Within the limit the criterion gets its full count.
                qualifiedTx.QualifiedAmount = criteriaCount;
                tx.TotalQualifiedTickets += criteriaCount;
            }
        }
    }

}
