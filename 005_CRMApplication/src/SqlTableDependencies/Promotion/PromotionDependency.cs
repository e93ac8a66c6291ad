/*
 * Watches the Promotion table through SqlTableDependency and keeps per-item triggers and Hangfire
 * recurring jobs in step with promotion changes. SubscribeTableDependency must be called first: it
 * makes sure Service Broker is enabled, then starts listening. Inserts and updates go to Start,
 * which schedules a daily job for each promotion item whose event time is still ahead, creates the
 * trigger if it is missing, and runs the query at once if it has not run today. Deletes go to
 * RemoveIfExists, which clears the trigger, the stored information and the job. The job ID
 * "promotion_trigger_{id}" links the two paths.
 */
using CRM.Application.Interfaces.Services;
using CRM.Application.Queries.Admin;
using CRM.Application.Services;
using Hangfire;
using Incenti5.Core.Models;
using Incenti5.Core.Provider.PropertySlots.Services;
using Microsoft.Extensions.Configuration;
using System;
using System.Data.SqlClient;
using System.Linq;
using TableDependency.SqlClient.Base.Enums;
using TableDependency.SqlClient.Base.EventArgs;
using TableDependency.SqlClient;
using Dapper;

namespace CRM.Application.SqlTableDependencies.Promotion
{
    internal class PromotionDependency
    {
        public readonly IConfiguration _configuration;
        public IPropertySlotsService _propertySlots;
        private IProvider _provider;
        private PromotionDependencyHelper _helper;
        private Incenti5QueryHelper _queryHelper;

        SqlTableDependency<Incenti5.Core.Models.Promotion> _promotionTable;

        public PromotionDependency(IConfiguration configuration, IPropertySlotsService propertySlots, PromotionDependencyHelper helper, Incenti5QueryHelper queryHelper, IProvider provider)
        {
            _configuration = configuration;
            _propertySlots = propertySlots;
            _helper = helper;
            _queryHelper = queryHelper;
            _provider = provider;
        }

        public void SubscribeTableDependency()
        {
            string connectionString = _configuration.GetConnectionString("Incenti5Connection");

            // SqlTableDependency relies on Service Broker. If checking or enabling it fails,
            // startup throws instead of running without change notifications.
            if (BrokerEnabled())
            {
                _promotionTable = new SqlTableDependency<Incenti5.Core.Models.Promotion>(connectionString);
                _promotionTable.OnChanged += _promotionTableDependency_OnChanged;
                _promotionTable.OnError += _promotionTableDependency_OnError;
                _promotionTable.Start();
                return;
            }
            throw new ApplicationException("Failed to setup Promotion table dependency.");
        }

        /// <summary>
        /// Returns true when the broker was already enabled or the ALTER succeeded. Any exception
        /// is swallowed and gives false.
        /// </summary>
        private bool BrokerEnabled()
        {
            string enable;
            bool brokerEnabled = false;

            try
            {
                using var connection = new SqlConnection(_configuration.GetConnectionString("Incenti5Connection"));

                enable = "SELECT IS_BROKER_ENABLED FROM SYS.DATABASES WHERE NAME = @name";
                // FirstOrDefault yields false when no sys.databases row matches, which leads to
                // the enable attempt.
                brokerEnabled = connection.Query<bool>(enable, new { name = connection.Database }).FirstOrDefault();

                if (!brokerEnabled)
                {
                    // Closing brackets are doubled so the name stays inside the bracketed
                    // identifier. WITH ROLLBACK IMMEDIATE rolls back other sessions' open
                    // transactions so the ALTER can take exclusive access.
                    enable = "ALTER DATABASE [" + connection.Database.Replace("]", "]]") + "] SET ENABLE_BROKER WITH ROLLBACK IMMEDIATE;";
                    connection.Query(enable);
                }
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        private void _promotionTableDependency_OnError(object sender, TableDependency.SqlClient.Base.EventArgs.ErrorEventArgs e)
        {
            Console.WriteLine($"Promotion: SqlTableDependency error: {e.Error.Message}");
        }

        private void _promotionTableDependency_OnChanged(object sender, RecordChangedEventArgs<Incenti5.Core.Models.Promotion> e)
        {
            // Any change type other than None and Delete, such as an insert or update, reschedules
            // the promotion.
            if (e.ChangeType != ChangeType.None && e.ChangeType != ChangeType.Delete)
            {
                Start(e.Entity);
            }
            if (e.ChangeType == ChangeType.Delete)
            {
                RemoveIfExists(e.Entity);
            }
        }

        public void Start(Incenti5.Core.Models.Promotion promotion)
        {
            // Only promotions that are authorised and not complete get triggers and jobs.
            if (!promotion.Authorised || promotion.Complete)
                return;

            //Obtain promo items on start & on change
            promotion.PromotionItems = _queryHelper.GetPromotionItemsByPromotionId(promotion.ID);

            foreach (var promoItem in promotion.PromotionItems)
            {
                // First throws if an item has no period row.
                var period = promoItem.PromotionItemPeriods.First();

                // Items whose event time has already passed are skipped, with no trigger or job.
                if (DateTime.Now >= period.EventDateTime)
                    continue;

                if (!_queryHelper.HasTrigger(promoItem.ID))
                {
                    _helper.CreateTrigger(promoItem, promotion);
                }

                bool hasRunToday = _helper.TriggerHasRunToday(promoItem.ID);
                // Cron for 07:30 every day. Passing TimeZoneInfo.Local below ties it to the
                // server's local time.
                string daily = "30 7 * * *";

                //Daily query run
                RecurringJob.AddOrUpdate($"promotion_trigger_{promoItem.ID}", () => _helper.RunQuery(promoItem.ID), daily, TimeZoneInfo.Local, "default");

                // Uses the value read before scheduling. An item that has not run today runs now
                // instead of waiting for the next 07:30.
                if (!hasRunToday)
                    _helper.RunQuery(promoItem.ID);
            }
        }

        public void RemoveIfExists(Incenti5.Core.Models.Promotion promotion)
        {
            //First prepare all (if any) promo items
            promotion.PromotionItems = _queryHelper.GetPromotionItemsByPromotionId(promotion.ID);

            // Only items that still have a trigger row are cleaned up, so items without one keep
            // any job or stored information.
            foreach (var promoItem in promotion.PromotionItems)
            {
                if (_queryHelper.HasTrigger(promoItem.ID))
                {
                    _queryHelper.DeleteTrigger(promoItem.ID);

                    //Remove Temp transactions and user snapshot for event
                    _helper.RemovePromotionInformation(promoItem.ID);

                    //Remove daily recurring trigger
                    RecurringJob.RemoveIfExists($"promotion_trigger_{promoItem.ID}");
                }
            }
        }
    }
}
