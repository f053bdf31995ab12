/*
 * Converts between CommerceML 2.05 exchange documents and the application's invoice models, in
 * both directions. On import, Convert(КоммерческаяИнформация) lazily turns each Документ item into
 * a V_OutgoingInvoices with seller, buyer and warehouse parties, numbered lines, and per-line
 * taxes whose amounts are extracted from tax-included totals. On export,
 * Convert(IEnumerable<V_IncomingInvoices>) drops invoices lacking a warehouse or a line item, then
 * builds one Документ per remaining invoice, with the warehouse nested under the buyer. Tax rates
 * travel as percentage text such as "18%" in the XML and as fractions such as 0.18 in the models,
 * so each direction converts the rate.
 */
using API.Models;
using CommerceML.Version205;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace API.Core
{
    public class CommerceMLConverter
    {
        CommerceML.Version205.КоммерческаяИнформация rv = new CommerceML.Version205.КоммерческаяИнформация();

        /// <summary>
        /// Runs as an iterator, so nothing is converted until the caller enumerates, and each
        /// Документ is converted again on every enumeration. Items of any other type are skipped. A
        /// null Items array throws only when enumeration starts.
        /// </summary>
        public IEnumerable<V_OutgoingInvoices> Convert(CommerceML.Version205.КоммерческаяИнформация document)
        {
            foreach (var item in document.Items)
            {
                if (item is CommerceML.Version205.Документ)
                {
                    yield return ConvertInvoice(item as CommerceML.Version205.Документ);
                }
            }
        }

        /// <summary>
        /// A fresh GUID is generated per call, so converting the same document twice gives two
        /// invoices with different GUID_RECORD values. The lines take that same GUID as
        /// INVOICE_GUID.
        /// </summary>
        private V_OutgoingInvoices ConvertInvoice (CommerceML.Version205.Документ document)
        {
            var invoice = new V_OutgoingInvoices
            {
                GUID_RECORD = Guid.NewGuid(),
                DOC_ID = document.Ид,
                DOC_NUMBER = document.Номер,
                DOC_DATE = document.Дата,
                TOTAL_AMOUNT = document.Сумма,
            };

            if (document.Контрагенты.Any(r => r.Роль == CommerceML.Version205.РольТип.Продавец))
            {
                // SingleOrDefault throws InvalidOperationException when more than one party has
                // the seller role. The same holds for the buyer and warehouse roles below.
                invoice.COMPANY = ConvertCompany(document.Контрагенты.Where(r => r.Роль == CommerceML.Version205.РольТип.Продавец).SingleOrDefault());
                // ConvertCompany sets only EXT_KEY and COMPANY_NAME, so COMPANY_GUID receives
                // whatever GUID_RECORD a new WH_COMPANIES carries by default.
                invoice.COMPANY_GUID = invoice.COMPANY.GUID_RECORD;
            }

            if (document.Контрагенты.Any(r => r.Роль == CommerceML.Version205.РольТип.Покупатель))
            {
                invoice.CUSTOMER = ConvertCompany(document.Контрагенты.Where(r => r.Роль == CommerceML.Version205.РольТип.Покупатель).SingleOrDefault());
                invoice.CUSTOMER_GUID = invoice.CUSTOMER.GUID_RECORD;
            }
            
            if (document.Контрагенты.Any(r => r.Роль == CommerceML.Version205.РольТип.Склад))
            {
                invoice.LOCATION = ConvertCompanyLocation(document.Контрагенты.Where(r => r.Роль == CommerceML.Version205.РольТип.Склад).SingleOrDefault());
                // As with the parties above, a missing warehouse party leaves LOCATION and
                // LOCATION_GUID unset.
                invoice.LOCATION_GUID = invoice.LOCATION.GUID_RECORD;
            }

            // An empty tax list gives 0, and several document-level taxes are added together, so
            // 10.00 and 8.00 give 18.00.
            invoice.TAX_AMOUNT = document.Налоги.Any() ? document.Налоги.Sum(r => r.Сумма) : 0;
            // The Select index is zero-based, so lines are numbered 1, 2, 3 in source order.
            // Sorting by those numbers keeps that order.
            invoice.LINES = document.Товары.Select((r, i) =>  ConvertInvoiceLine(r, invoice.GUID_RECORD, i+1)).OrderBy(r => r.ORDER_NUM).ToArray();
            return invoice;
        }

        private WH_COMPANIES ConvertCompany (ДокументКонтрагент document)
        {
            return new WH_COMPANIES
            {
                EXT_KEY = document.Ид,
                COMPANY_NAME = document.Наименование
            };
        }

        /// <summary>
        /// Reads five address field types into the location. Any type absent from the address
        /// leaves its property unset.
        /// </summary>
        private WH_LOCATIONS ConvertCompanyLocation (ДокументКонтрагент document)
        {
            var result = new WH_LOCATIONS
            {
                EXT_KEY = document.Ид,
                LOCATION_NAME = document.Наименование,
            };

            // With no address at all, only EXT_KEY and LOCATION_NAME are filled.
            if (document.Адрес != null)
            {
                if (document.Адрес.АдресноеПоле.Any(r => r.Тип == АдресТип.Индекс))
                {
                    // Any has just confirmed a match, so SingleOrDefault cannot return null here.
                    // Two fields of the same type make it throw instead, and the same holds for
                    // the four checks below.
                    result.POSTAL_CODE = document.Адрес.АдресноеПоле.Where(r => r.Тип == АдресТип.Индекс).SingleOrDefault().Значение;
                }
            }

            if (document.Адрес != null)
            {
                if (document.Адрес.АдресноеПоле.Any(r => r.Тип == АдресТип.Страна))
                {
                    result.COUNTRY = document.Адрес.АдресноеПоле.Where(r => r.Тип == АдресТип.Страна).SingleOrDefault().Значение;
                }
            }
            if (document.Адрес != null)
            {
                if (document.Адрес.АдресноеПоле.Any(r => r.Тип == АдресТип.Город))
                {
                    result.CITY = document.Адрес.АдресноеПоле.Where(r => r.Тип == АдресТип.Город).SingleOrDefault().Значение;
                }
            }
            if (document.Адрес != null)
            {
                if (document.Адрес.АдресноеПоле.Any(r => r.Тип == АдресТип.Улица))
                {
                    result.STREET = document.Адрес.АдресноеПоле.Where(r => r.Тип == АдресТип.Улица).SingleOrDefault().Значение;
                }
            }
            if (document.Адрес != null)
            {
                if (document.Адрес.АдресноеПоле.Any(r => r.Тип == АдресТип.Дом))
                {
                    result.BUILDING_NUMBER = document.Адрес.АдресноеПоле.Where(r => r.Тип == АдресТип.Дом).SingleOrDefault().Значение;
                }
            }

            return result;
        }

        /// <summary>
        /// Line, item and tax data are copied from the CommerceML line. TAX_TOTAL is the sum of the
        /// per-line tax amounts. Going through ToString and short.Parse makes an orderNum above
        /// 32767 throw OverflowException.
        /// </summary>
        private V_OutgoingInvoiceLines ConvertInvoiceLine(CommerceML.Version205.ДокументТовар document, Guid ID, int orderNum = 0)
        {
            var invoiceLine = new V_OutgoingInvoiceLines
            {
                PRICE = document.ЦенаЗаЕдиницу,
                QUANTITY = document.Количество,
                TOTAL = document.Сумма,
                INVOICE_GUID = ID,
                ORDER_NUM = short.Parse(orderNum.ToString()),
                ITEM = new WH_ITEMS
                {
                    EXT_KEY = document.Ид,
                    ITEM_NAME = document.Наименование,
                    ARTICLE = document.Артикул
                },
                TAXES = document.СтавкиНалогов.Select(r => ConvertInvoiceLineTax(r, document.Сумма)).ToList()
            };
            // A line without tax rates gets a TAX_TOTAL of 0.
            invoiceLine.TAX_TOTAL = invoiceLine.TAXES.Sum(r => r.AMOUNT);
            return invoiceLine;
        }

        private WH_INVOICE_LINES_TAXES ConvertInvoiceLineTax(CommerceML.Version205.ТоварСтавкаНалога document, decimal amount)
        {
            // Only the first run of digits in the rate text is read, so "18%" gives 18 and "НДС
            // 20%" gives 20. A rate with no digits ("Без НДС") or none at all gives 0.
            decimal rate;
            decimal.TryParse(Regex.Match(document.Ставка ?? string.Empty, @"\d+").Value, out rate);
            // Whole percentages are turned into fractions, so 18 becomes 0.18 and 1 becomes 0.01.
            rate = rate / 100;
            // The line total is taken to include tax, so the tax share is amount minus
            // amount/(1+rate). For example, 118 at rate 0.18 gives 118 - 100 = 18.00, and rate 0
            // gives 0. Math.Round on decimal rounds midpoints to even.
            return new WH_INVOICE_LINES_TAXES
            {
                AMOUNT = Math.Round(amount - amount / (rate + 1), 2),
                RATE = rate,
                TAX = new WH_TAXES { TAX_NAME = document.Наименование }
            };
        }

        /// <summary>
        /// ДатаФормирования uses local machine time. The filter below is lazy and runs only when
        /// ToArray enumerates it, so an invoice that fails a check is silently left out of Items.
        /// </summary>
        public КоммерческаяИнформация Convert(IEnumerable<V_IncomingInvoices> invoices)
        {
            var result = new CommerceML.Version205.КоммерческаяИнформация();
            // The schema version string matches the Version205 types used throughout.
            result.ВерсияСхемы = "2.05";
            result.ДатаФормирования = DateTime.Now;

            // Only invoices that have a warehouse and an item on every line are exported.
            // ConvertInvoiceToDocument and the line conversion dereference both without checks.
            invoices = invoices.Where(r =>r.LINES.All(n=>n.ITEM!=null)).Where(r => r.LOCATION != null);

            result.Items = invoices.Select(r => ConvertInvoiceToDocument(r)).ToArray();

            return result;
        }

        /// <summary>
        /// The invoice GUID becomes the document Ид. Дата carries only the calendar date, while
        /// Время carries the full timestamp. ВремяSpecified must be true or the XML serializer
        /// omits Время. Currency is fixed at "руб" with rate 1. The whole TAX_AMOUNT is sent as one
        /// НДС tax marked as included in Сумма.
        /// </summary>
        private CommerceML.Version205.Документ ConvertInvoiceToDocument(V_IncomingInvoices invoice)
        {
            var document = new CommerceML.Version205.Документ
            {
                Ид = invoice.GUID_RECORD.ToString(),
                Номер = invoice.DOC_NUMBER,
                Дата = invoice.DOC_DATE.Date,
                Время = invoice.DOC_DATE, ВремяSpecified = true,
                Валюта = "руб",
                Курс = "1",
                Сумма = invoice.TOTAL_AMOUNT,
                Налоги = new ДокументНалог[]
                {
                    new ДокументНалог
                    {
                        Наименование = "НДС",
                        Сумма = invoice.TAX_AMOUNT,
                        УчтеноВСумме = true
                    }
                },
                ХозОперация = ХозОперацияТип.Заказ
            };

            // The filter in Convert checks only LOCATION and line items, so a null COMPANY or
            // CUSTOMER reaches this call and throws NullReferenceException when its properties are
            // read.
            var company = ConvertCompany(invoice.COMPANY);
            company.Роль = РольТип.Продавец;

            var customer = ConvertCompany(invoice.CUSTOMER);
            customer.Роль = РольТип.Покупатель;

            // The warehouse is attached to the buyer party and is not sent as a separate party.
            // This differs from import, which reads the warehouse from a party with the Склад
            // role.
            customer.Склад = new CommerceML.Version205.Склад
            {
                Ид = invoice.LOCATION.EXT_KEY,
                Наименование = invoice.LOCATION.LOCATION_NAME,
                Адрес = new Адрес
                {
                    Представление = string.Join(", ", new string[] { invoice.LOCATION.POSTAL_CODE, invoice.LOCATION.COUNTRY, invoice.LOCATION.CITY, invoice.LOCATION.STREET, invoice.LOCATION.BUILDING_NUMBER }),
                    АдресноеПоле = new АдресАдресноеПоле[]
                    {
                        new АдресАдресноеПоле
                        {
                            // All five address fields are always emitted, in this fixed order,
                            // even when their values are null. The Представление join above
                            // renders null parts as empty strings, so a missing street yields ", ,
                            // " gaps.
                            Тип = АдресТип.Индекс,
                            Значение = invoice.LOCATION.POSTAL_CODE
                        },
                        new АдресАдресноеПоле
                        {
                            Тип = АдресТип.Страна,
                            Значение = invoice.LOCATION.COUNTRY
                        },
                        new АдресАдресноеПоле
                        {
                            Тип = АдресТип.Город,
                            Значение = invoice.LOCATION.CITY
                        },
                        new АдресАдресноеПоле
                        {
                            Тип = АдресТип.Улица,
                            Значение = invoice.LOCATION.STREET
                        },
                        new АдресАдресноеПоле
                        {
                            Тип = АдресТип.Дом,
                            Значение = invoice.LOCATION.BUILDING_NUMBER
                        }
                    }
                    },
                Комментарий = invoice.LOCATION.NOTE
            };

            // The exported document always lists exactly two parties: the seller first, then the
            // buyer.
            document.Контрагенты = new ДокументКонтрагент[]
            {
                company,
                customer
            };

            // Lines are written in ORDER_NUM order, whatever order the LINES collection holds them
            // in.
            document.Товары = invoice.LINES.OrderBy(r=>r.ORDER_NUM).Select(r => ConvertInvoiceLine(r)).ToArray();

            return document;
        }

        private ДокументКонтрагент ConvertCompany(WH_COMPANIES company)
        {
            return new ДокументКонтрагент
            {
                Ид = company.EXT_KEY,
                Наименование = company.COMPANY_NAME
            };
        }

        private ДокументКонтрагент ConvertCompanyLocation(WH_LOCATIONS location)
        {
            return new ДокументКонтрагент
            {
                Ид = location.EXT_KEY,
                Наименование = location.LOCATION_NAME,
                Адрес = new Адрес
                {
                    Представление = string.Join(", ", new string[] { location.POSTAL_CODE, location.COUNTRY, location.CITY, location.STREET, location.BUILDING_NUMBER }),
                    АдресноеПоле = new АдресАдресноеПоле[]
                    {
                        new АдресАдресноеПоле
                        {
                            Тип = АдресТип.Индекс,
                            Значение = location.POSTAL_CODE
                        },
                        new АдресАдресноеПоле
                        {
                            Тип = АдресТип.Страна,
                            Значение = location.COUNTRY
                        },
                        new АдресАдресноеПоле
                        {
                            Тип = АдресТип.Город,
                            Значение = location.CITY
                        },
                        new АдресАдресноеПоле
                        {
                            Тип = АдресТип.Улица,
                            Значение = location.STREET
                        },
                        new АдресАдресноеПоле
                        {
                            Тип = АдресТип.Дом,
                            Значение = location.BUILDING_NUMBER
                        }
                    }
                }
            };
        }

        /// <summary>
        /// The unit is always "шт" with coefficient "1". The Specified flags are set so the
        /// serializer writes quantity, total and price. Налоги and СтавкиНалогов are built from the
        /// same TAXES collection, so the amount and rate for a tax sit at the same index.
        /// </summary>
        private ДокументТовар ConvertInvoiceLine(V_IncomingInvoiceLines invoiceLine)
        {
            var result = new ДокументТовар
            {
                Ид = invoiceLine.ITEM.EXT_KEY,
                Артикул = invoiceLine.ITEM.ARTICLE,
                Наименование = invoiceLine.ITEM.ITEM_NAME,
                ЦенаЗаЕдиницу = invoiceLine.PRICE,
                Количество = invoiceLine.QUANTITY,
                Сумма = invoiceLine.TOTAL,
                Единица = "шт",
                КоличествоSpecified = true,
                Коэффициент = "1",
                СуммаSpecified = true,
                ЦенаЗаЕдиницуSpecified = true,
                Налоги = invoiceLine.TAXES.Select(r => ConvertInvoiceLineTax(r)).ToArray(),
                СтавкиНалогов = invoiceLine.TAXES.Select(r => ConvertInvoiceLineTaxRate(r)).ToArray()
            };


            return result;
        }

        private ДокументТоварНалог ConvertInvoiceLineTax(WH_INVOICE_LINES_TAXES tax)
        {
            // УчтеноВСумме marks the tax as included in the line total, which is the assumption
            // the import formula relies on.
            return new ДокументТоварНалог
            {
                Сумма = tax.AMOUNT,
                Наименование = tax.TAX.TAX_NAME,
                УчтеноВСумме = true
            };
        }

        /// <summary>
        /// Turns the stored fraction back into percentage text that import can read again: 0.18
        /// becomes "18%". Rounding to whole percents loses fractions of a percent, so 0.185 gives
        /// 18.5, which rounds to even and becomes "18%".
        /// </summary>
        private ТоварСтавкаНалога ConvertInvoiceLineTaxRate(WH_INVOICE_LINES_TAXES tax)
        {
            return new ТоварСтавкаНалога
            {
                Наименование = tax.TAX.TAX_NAME,
                Ставка = Math.Round(tax.RATE * 100, 0).ToString() + "%"
            };
        }
    }
}
