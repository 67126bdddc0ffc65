/*
 * A MediatR request for a PagedApiResponse of Transaction items. It carries a PONTO model plus the
 * Index and Size paging values passed to its handler. All three stay settable after construction.
 */
using System;
using MediatR;
using Kapitaal.Models;
using Kapitaal.ViewModels;

namespace Kapitaal.ServiceHandlers.Requests
{
    public class GetBankTransactionsRequest : IRequest<PagedApiResponse<Transaction>>
    {
        public GetBankTransactionsRequest(PONTO ponto, int index, int size)
        {
            PontoModel = ponto;
            Index = index;
            Size = size;
        }

        public PONTO PontoModel { get; set; }
        public int Index { get; set; }
        public int Size { get; set; }
    }

}
