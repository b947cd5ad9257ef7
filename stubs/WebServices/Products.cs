// Stand-in product server: vendors, products and their SKUs from data/vendors.json and
// data/products.json, customer subscriptions recorded in records/subscriptions.json. Each answer
// is a JSON array, as the program's WebService.LoadData<T> reads it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Torriro.Stubs.WebServices
{
    /// <summary>
    /// Each request rereads the vendors, products and subscriptions JSON files and answers with a
    /// JSON array built from them. Only the two subscription commands change state, and they
    /// rewrite the subscriptions file in the records folder.
    /// </summary>
    public static class Products
    {
        private const string SubscriptionsFile = "subscriptions.json";
        private static readonly string[] Commands =
        {
            "getallskus", "getvendorskus", "getvendorskucount", "getproduct", "getproductbysku",
            "getallvendors", "getsubscribedvendors", "getvendor", "addcustomersubscription", "removecustomersubscription"
        };

        public static bool Handles(string command)
        {
            return Commands.Contains(command);
        }

        public static void Handle(HttpListenerContext context, string command, string[] args)
        {
            string Arg(int i) => i < args.Length ? args[i] : string.Empty;
            var vendors = Program.ReadList(Program.DataFolder, "vendors.json");
            var products = Program.ReadList(Program.DataFolder, "products.json");
            var subscriptions = Program.ReadList(Program.RecordsFolder, SubscriptionsFile);
            bool Subscribed(string customer, string vendorID) =>
                subscriptions.Any(s => Program.SameId(Program.Text(s, "CustomerID"), customer) && Program.SameId(Program.Text(s, "VendorID"), vendorID));
            Dictionary<string, object> vendor = vendors.FirstOrDefault(v => Program.SameId(Program.Text(v, "ID"), Arg(1)));
            object result;

            switch (command)
            {
                case "getallskus":
                    result = products.Where(p => Subscribed(Arg(0), Program.Text(p, "VendorID")) && ChangedSince(p, Arg(1), Arg(2)))
                        .Select(p => Sku(p, vendors)).ToList();
                    break;
                case "getvendorskus":
                    result = products.Where(p => Program.SameId(Program.Text(p, "VendorID"), Arg(0))).Select(p => Sku(p, vendors)).ToList();
                    break;
                case "getvendorskucount":
                    result = new[] { products.Count(p => Program.SameId(Program.Text(p, "VendorID"), Arg(0))) };
                    break;
                case "getproduct":
                    result = products.Where(p => Program.SameId(Program.Text(p, "ID"), Arg(0))).Select(Program.WithDates).ToList();
                    break;
                case "getproductbysku":
                    result = products.Where(p => Program.Text(p, "Sku") == Arg(1) && Subscribed(Arg(0), Program.Text(p, "VendorID")))
                        .Select(Program.WithDates).ToList();
                    break;
                case "getallvendors":
                    result = vendors.Where(v => ChangedSince(v, Arg(1), Arg(2)))
                        .Select(v => Vendor(v, Subscribed(Arg(0), Program.Text(v, "ID")) ? Arg(0) : string.Empty)).ToList();
                    break;
                case "getsubscribedvendors":
                    result = vendors.Where(v => Subscribed(Arg(0), Program.Text(v, "ID"))).Select(v => Vendor(v, Arg(0))).ToList();
                    break;
                case "getvendor":
                    result = vendors.Where(v => Program.SameId(Program.Text(v, "ID"), Arg(0))).Select(v => Vendor(v, string.Empty)).ToList();
                    break;
                case "addcustomersubscription":
                    if (vendor != null && Arg(0) != string.Empty && !Subscribed(Arg(0), Arg(1)))
                    {
                        subscriptions.Add(new Dictionary<string, object> { { "CustomerID", Arg(0) }, { "VendorID", Program.Text(vendor, "ID") }, { "InsertDT", DateTime.Now } });
                        Program.WriteList(SubscriptionsFile, subscriptions);
                    }
                    result = new[] { vendor != null && Arg(0) != string.Empty };
                    break;
                default: // removecustomersubscription
                    if (subscriptions.RemoveAll(s => Program.SameId(Program.Text(s, "CustomerID"), Arg(0)) && Program.SameId(Program.Text(s, "VendorID"), Arg(1))) > 0)
                        Program.WriteList(SubscriptionsFile, subscriptions);
                    result = new[] { vendor != null };
                    break;
            }
            Program.ReplyJson(context, result);
        }

        /// <summary>
        /// The client sends the time of its last download for inserts and for updates; a row counts
        /// when either of its dates is later.
        /// </summary>
        private static bool ChangedSince(Dictionary<string, object> item, string minInsert, string minUpdate)
        {
            string inserted = Program.Text(item, "InsertDT"), updated = Program.Text(item, "UpdateDT");
            return (inserted != null && Program.ParseDate(inserted) > Program.ParseDate(minInsert)) ||
                   (updated != null && Program.ParseDate(updated) > Program.ParseDate(minUpdate));
        }

        private static Dictionary<string, object> Vendor(Dictionary<string, object> vendor, string customerID)
        {
            var result = Program.WithDates(vendor);
            result["CustomerID"] = customerID;
            return result;
        }

        private static Dictionary<string, object> Sku(Dictionary<string, object> product, List<Dictionary<string, object>> vendors)
        {
            var vendor = vendors.FirstOrDefault(v => Program.SameId(Program.Text(v, "ID"), Program.Text(product, "VendorID")));
            var sku = new Dictionary<string, object>
            {
                { "Sku", Program.Text(product, "Sku") },
                { "VendorName", vendor == null ? string.Empty : Program.Text(vendor, "Name") },
                { "ProductID", Program.Text(product, "ID") },
            };
            foreach (string key in new[] { "ProductCategoryID", "FilletCategoryID", "Description", "Width", "Rgb", "ImageID", "InsertDT", "UpdateDT", "Unavailable", "Discontinued" })
            {
                if (product.ContainsKey(key))
                    sku[key] = product[key];
            }
            return Program.WithDates(sku);
        }
    }
}
